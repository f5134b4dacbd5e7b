/*
 * Connects the monitor form to a GNSS receiver on a serial port, configures it with text commands
 * and turns its output into parsed NMEA and REFSTATION data. A connect click first checks the
 * combo boxes. Com_setsuzoku then reads the port name from the site's conf_com.ini, opens
 * serialPort1 at 115200 baud and starts GNSS_set, which checks the license and sends each setup
 * command through CommandGo. CommandGo and the license check share text_all with
 * SerialPort_DataReceived: while bool_str_append is set, each received chunk is appended there so
 * replies can be searched. Each chunk also goes to Datahyouji for parsing and, when enabled, is
 * forwarded raw to serialPort2 or a TCP socket. Setuzoku_out is the common teardown, closing ports
 * and the socket and returning the controls to their idle state.
 */
namespace TALRENIA
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using System.Speech.Synthesis;

    public partial class Realmonitor : Form
    {
        /// <summary>
        /// カウントアップ、ダウンを行う
        /// </summary>
        private string Strcountupdw(string txt, int idou)
        {
            // Splits txt into a non-digit prefix and a trailing run of digits, shifts the number
            // by idou and keeps the digit width. Example: "P009" with idou 1 gives prefix "P" and
            // digits "009"; 9 + 1 = 10 is padded to "010", so "P010" is returned.
            try
            {
                int hasu = 0;
                // Scans backwards from the last character. hasu becomes the length of the prefix
                // up to and including the right-most non-digit. For "P009" the scan meets 'P' at i
                // = 3, so hasu = 4 - 3 = 1. If every character is a digit, hasu stays 0.
                for (int i = 0; i < txt.Length; i++)
                {
                    string moji = txt.Substring(txt.Length - 1 - i, 1);
                    if (!int.TryParse(moji, out _))
                    {
                        hasu = txt.Length - i;
                        break;
                    }
                }
                // There is nothing to count when the text ends in a non-digit, because hasu then
                // equals the length. An empty string also lands here, since 0 equals its length,
                // and is returned as is.
                if (hasu == txt.Length)
                {
                    return txt;
                }
                string a = "";
                string suuti = "";
                if (hasu == 0)
                {
                    suuti = txt;
                }
                else
                {
                    a = txt.Substring(0, hasu) ;
                    suuti = txt.Substring(hasu, txt.Length - hasu);
                }
                // A digit run too long for int makes int.Parse throw, and the catch below returns
                // txt unchanged.
                int hensuu = int.Parse(suuti) + idou;
                // Counting down never goes below zero: "P001" with idou -5 gives -4, which is
                // clamped to 0, so the result is "P000".
                if (hensuu < 0)
                {
                    hensuu = 0;
                }
                string b = hensuu.ToString();
                // Leading zeros are restored only up to the old width. A carry widens the number,
                // so "P999" plus 1 becomes "P1000".
                if (b.Length < suuti.Length)
                {
                    b = b.PadLeft(suuti.Length, '0');
                }
                return a + b;
            }

            catch
            {
                return txt;
            }
        }

        private void CMB_sagyou_SelectedIndexChanged(object sender, EventArgs e)
        {
            CMB_sagyou_slect();
        }
        private void CMB_sagyou_slect()
        {
            // Enables the two guidance combos according to the selected work mode. The first mode
            // clears and disables both, the second keeps only the start-point combo, and the third
            // enables both. Any other text, including empty, leaves their state unchanged.
            if (CMB_sagyou.Text == "単点観測")
            {
                CMB_yudou_kiten.Text = "";
                CMB_yudou_houkou.Text = "";
                CMB_yudou_kiten.Enabled = false;
                CMB_yudou_houkou.Enabled = false;
                return;
            }
            if (CMB_sagyou.Text == "点誘導")
            {
                CMB_yudou_houkou.Text = "";
                CMB_yudou_kiten.Enabled = true;
                CMB_yudou_houkou.Enabled = false;
                return;
            }
            if (CMB_sagyou.Text == "方向誘導")
            {
                CMB_yudou_kiten.Enabled = true;
                CMB_yudou_houkou.Enabled = true;
            }
        }

        private void CMB_kansoku_houhou_SelectedIndexChanged(object sender, EventArgs e)
        {
            CMB_kansoku_houhou_Select();
        }

        private void CMB_kansoku_houhou_Select()
        {
            // Only the VRS fixed-coordinate option uses a fixed point. For every other method the
            // fixed-point choice is cleared and locked.
            if (CMB_kansoku_houhou.Text == "VRS(固定座標指定)")
            {
                CMB_kotei.Enabled = true;
                return;
            }
            CMB_kotei.Text = "";
            CMB_kotei.Enabled = false;
        }

        private void BTN_port_Click(object sender, EventArgs e)
        {
            // The form is disabled while the message box briefly shows its text. Update forces the
            // label to paint before Hide, since no message loop runs in between.
            Enabled = false;
            Msg_box = new Msgbox();
            Msg_box_label1.Text = "画面を移動します。";
            Msg_box.Show();
            Msg_box_label1.Update();
            Msg_box.Hide();
            // A new port-selection form is created on each click, and this form stays open behind
            // it.
            Com_form = new Com();
            Com_form.Show();
            Enabled = true;
        }
        /// <summary>
        /// Same sequence as BTN_port_Click, but opens the ComGaibu form.
        /// </summary>
        private void BTN_port_gaibu_Click(object sender, EventArgs e)
        {
            Enabled = false;
            Msg_box = new Msgbox();
            Msg_box_label1.Text = "画面を移動します。";
            Msg_box.Show();
            Msg_box_label1.Update();
            Msg_box.Hide();
            ComGaibu_form = new ComGaibu();
            ComGaibu_form.Show();
            Enabled = true;
        }

        private void Realmonitor_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs both teardown methods, resets the recording state, stops the drawing timer and
            // then opens a new Home form in place of this one.
            Setuzoku_out_gaibu();
            Setuzoku_out();
            Response_LAB_yuudou4("");
            LAB_coment.Text = "";
            rec_bool = false;
            BTN_rec.BackColor = SystemColors.ActiveCaption;

            Timer_drw.Enabled = false;

            Home w = new Home();
            w.Show();
        }

        public void ListRead_com()
        {
            // Without a site name there is no folder to read, and comname keeps its previous
            // value.
            if (genbamei == "")
            {
                return;
            }
            try
            {
                // Only the first line of conf_com.ini is used, and it is read as Shift_JIS. A
                // missing file or read error is swallowed, leaving comname as it was. An empty
                // file skips the loop and is just closed.
                StreamReader sr = new StreamReader(storageFolder + @"work\" + genbamei + @"\conf_com.ini", Encoding.GetEncoding("shift_jis"));
                while (sr.Peek() >= 0)
                {
                    try
                    {
                        comname = sr.ReadLine();
                        sr.Close();
                        sr.Dispose();

                        return;
                    }
                    catch
                    {
                    }
                }
                sr.Close();
                sr.Dispose();
            }
            catch
            {
            }
        }

        private async void BTN_setsuzoku_Click(object sender, EventArgs e)
        {
            // The message box is shown before the checks. The checks on the two combo boxes and
            // the fixed point hide it again before returning.
            Msg_box.Show();
            Msg_box_label1.Text = "受信機に接続します。";
            Msg_box_label1.Update();
            // Yellow marks a connection attempt already started. Setuzoku_out resets the colour,
            // so a second click before that does nothing.
            if (BTN_setsuzoku.BackColor == Color.Yellow)
            {
                return;
            }
            if (CMB_kansoku_houhou.Text == "")
            {
                MessageBox.Show("観測方法を選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Enabled = true;
                await Task.Delay(1000);
                Msg_box.Hide();
                return;
            }
            if (CMB_sagyou.Text == "")
            {
                MessageBox.Show("作業方法を選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Enabled = true;
                await Task.Delay(1000);
                Msg_box.Hide();
                return;

            }
            //設定
            SaveSet();
            kansokuhouhou = CMB_kansoku_houhou.Text;
            // From here the form stays disabled until GNSS_set finishes or Setuzoku_out re-enables
            // it.
            Enabled = false;
            if (kansokuhouhou == "VRS(固定座標指定)")
            {
                if (CMB_kotei.Text == "")
                {
                    MessageBox.Show("固定点を選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Enabled = true;
                    Msg_box.Hide();
                    return;
                }
                kotei_name = CMB_kotei.Text;
            }
            BTN_setsuzoku.BackColor = Color.Yellow;
            NMEA_GGA_to_VRS_syutoku = false;

            await Task.Delay(1000);

            bool_fix = false;

            //アンテナ高さ等、観測情報の設定
            Antenna();

            //受信機に接続中

            Port_setuzokutyuu();
            // Port_setuzokutyuu locks the mode combos before the port is opened, so the settings
            // cannot change while the receiver is being configured.
            Com_setsuzoku();
        }

        private void Port_setuzokutyuu()
        {
            CMB_sagyou.Enabled = false;
            CMB_kansoku_houhou.Enabled = false;
            BTN_setsudan.Enabled = true;
            BTN_setsuzoku.Enabled = false;
            BTN_port.Enabled = false;
            BTN_port_gaibu.Enabled = false;
            BTN_NTRIP.Enabled = true;
            BTN_setsuzoku_gaibu.Enabled = true;
        }

        private void BTN_setsudan_Click(object sender, EventArgs e)
        {
            Setuzoku_out_gaibu();
            Setuzoku_out();
            Response_LAB_yuudou4("");
            LAB_coment.Text = "";
            rec_bool = false;
            plot_jyujimark = false;
            BTN_rec.BackColor = SystemColors.ActiveCaption;

        }

        /// <summary>
        /// The base position and the check flags are reset so that values from the previous
        /// session are not shown.
        /// </summary>
        private void Com_setsuzoku()
        {
            // Repaints the label text that the caller set, because the UI thread is busy here
            // until GNSS_set reaches its first await.
            Msg_box_label1.Update();

            Base_ecef_X = 0;
            Base_ecef_Y = 0;
            Base_ecef_Z = 0;

            bool_RecBTN = false;

            // GNSS_set clears all three check flags again when it starts.
            tenken_syokika = true;
            tenken1 = true;
            tenken2 = false;

            Response_LAB_yuudou4("");

            // comname is reloaded from the site configuration on every connect.
            ListRead_com();

            // The stored line must contain a parenthesised port name, for example text ending in
            // "(COM3)".
            if (comname.Length < 0  | comname == "" | comname.IndexOf("(") < 0 | comname.IndexOf(")") < 0)
            {
                MessageBox.Show("コムポートが無効です。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Setuzoku_out();
                Msg_box.Hide();
                return;
            }
            // The port name is cut out of the parentheses at the end of the line. For a line
            // ending in "(COM3)" the '(' sits 6 from the end, and the 4 characters "COM3" are
            // taken. "(COM12)" and "(COM123)" give 5 and 6 characters. If none of the three
            // positions holds '(', comname keeps the whole line.
            if (comname.Substring(comname.Length - 6, 1) == "(")
            {
                comname = comname.Substring(comname.Length - 5, 4);
            }
            else if (comname.Substring(comname.Length - 7, 1) == "(")
            {
                comname = comname.Substring(comname.Length - 6, 5);
            }
            else if (comname.Substring(comname.Length - 8, 1) == "(")
            {
                comname = comname.Substring(comname.Length - 7, 6);
            }

            // Makes up to three attempts to open the port. Success breaks out. A failure closes
            // the port and retries, and the error is shown only after the third attempt.
            for (int i = 0; i <= 2; i++)
            {
                try
                {
                    // Receiver link settings are 115200 baud, 8 data bits, no parity, one stop bit
                    // and no handshake. Reads and writes time out after 1000 ms, so a stalled
                    // write in CommandGo throws instead of blocking.
                    serialPort1.BaudRate = 115200;
                    serialPort1.Parity = System.IO.Ports.Parity.None;     //パリティビット指定なし
                    serialPort1.DataBits = 8;
                    serialPort1.StopBits = System.IO.Ports.StopBits.One;
                    serialPort1.Handshake = System.IO.Ports.Handshake.None;
                    serialPort1.PortName = comname;
                    serialPort1.ReadTimeout = 1000;
                    serialPort1.WriteTimeout = 1000;

                    serialPort1.Open();
                    // serial_reseve makes sure the handler is attached only once across
                    // reconnects. A second subscription would deliver each chunk twice into
                    // text_all and the parser.
                    if (serial_reseve == false)
                    {
                        serialPort1.DataReceived += SerialPort_DataReceived;
                        serial_reseve = true;
                    }

                    // GNSS_set is async void. It runs until its first await and then returns here,
                    // so the rest of this try, including creating the synthesizer, runs while the
                    // receiver is still being configured. Exceptions thrown inside GNSS_set do not
                    // reach the catch below.
                    GNSS_set();
                    CMB_kotei.Enabled = false;
                    syn = new SpeechSynthesizer();
                    syn.Rate = 1;
                }
                catch
                {
                    serialPort1.Close();
                    serialPort1.Dispose();
                    if (i == 2)
                    {
                        MessageBox.Show("ポートエラー。コムポートを開放できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Setuzoku_out();
                        Msg_box.Hide();
                        try
                        {
                            // syn may not exist yet or may already be disposed; either error is
                            // ignored.
                            syn.Dispose();
                        }
                        catch
                        {
                        }
                    }
                    continue;
                }
                break;
            }
        }

        private void Port_setuzokutyuu_rec()
        {
            // Locks every setting control and leaves only the disconnect button enabled among the
            // connection buttons.
            bool_RecBTN = false;
            BTN_setsudan.Enabled = true;
            BTN_setsuzoku.Enabled = false;
            BTN_port.Enabled = false;
            BTN_port_gaibu.Enabled = false;

            TBX_Antenna_H.Enabled = false;
            CMB_antenna_ichi.Enabled = false;
            CMB_countupdw.Enabled = false;
            CMB_kansoku_houhou.Enabled = false;
            CMB_kotei.Enabled = false;
            CMB_meisyou.Enabled = false;
            CMB_NO.Enabled = false;
            CMB_sagyou.Enabled = false;
            CMB_sessyon.Enabled = false;
        }

        private async void Setuzoku_out()
        {
            try
            {
                // The synthesizer is disposed in its own try, so a failure there does not keep the
                // ports from closing.
                try
                {
                    syn.Dispose();
                }
                catch
                {
                }

                serialPort1.Close();
                serialPort1.Dispose();

                serialPort2.Close();
                serialPort2.Dispose();

            }
            catch
            {
            }

            if (sckt != null)
            {
                // The socket is closed, and the NTRIP timers stopped, also when the caster has
                // already dropped the session and the socket no longer reports Connected.
                try
                {
                    sckt.Close();
                    sckt = null;
                    Timer.Enabled = false;
                    Timer_ntripgga.Enabled = false;

                }
                catch
                {
                }
            }
            bool_RecBTN = false;
            BTN_setsudan.Enabled = false;
            BTN_setsuzoku.Enabled = true;
            BTN_port.Enabled = true;
            BTN_port_gaibu.Enabled = false;
            BTN_NTRIP.Enabled = false;
            BTN_port_gaibu.Enabled = true;
            BTN_setsuzoku_gaibu.Enabled = false;
            TBX_Antenna_H.Enabled = true;
            CMB_antenna_ichi.Enabled = true;
            CMB_countupdw.Enabled = true;
            CMB_kansoku_houhou.Enabled = true;
            CMB_kotei.Enabled = true;
            CMB_meisyou.Enabled = true;
            CMB_NO.Enabled = true;
            CMB_sagyou.Enabled = true;
            CMB_sessyon.Enabled = true;
            CMB_yudou_houkou.Enabled = true;
            CMB_yudou_kiten.Enabled = true;
            // Every control was enabled just above. These two calls then apply the mode-dependent
            // disabling again, so they must run after the blanket enable.
            CMB_sagyou_slect();
            CMB_kansoku_houhou_Select();
            // Resetting the colour lets BTN_setsuzoku_Click accept a new connect.
            BTN_setsuzoku.BackColor = SystemColors.ActiveCaption;
            BTN_NTRIP.BackColor = SystemColors.ActiveCaption;
            Msg_box.Hide();
            Enabled = true;

            // kekka is true only after a GNSS_set run reached its end. This message therefore
            // appears whenever the last configuration failed or none has completed yet, and that
            // includes a close or disconnect with no successful setup.
            if (kekka == false)
            {
                Msg_box_label1.Text = "受信機の設定変更に失敗しました";
                Msg_box.Show();
                Msg_box_label1.Update();
                await Task.Delay(2000);
                Enabled = true;
                Msg_box.Hide();
            }


        }


        private async void GNSS_set()
        {
            //初期化
            kekka = false;

            // Together with kekka, the check flags are cleared. kekka stays false until the last
            // command succeeds, so every early return leaves it false for Setuzoku_out to report.
            tenken1 = false;
            tenken2 = false;
            tenken_syokika = false;

            if (!this.serialPort1.IsOpen)
            {
                MessageBox.Show("ポートエラー。コムポートを開放できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Setuzoku_out();
                Setuzoku_out_gaibu();
                Msg_box.Hide();
                return;
            }
            try
            {
                // unlogall is sent first to stop the receiver's existing logs. Only this first
                // command is wrapped in a catch, which handles a write that times out or a port
                // that is not open.
                if (!await CommandGo("unlogall", "unlogall\r\n"))
                {
                    Setuzoku_out();
                    return;
                }
            }
            catch
            {
                MessageBox.Show("ポートエラー。接続先からレスポンスがありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Setuzoku_out();
                Setuzoku_out_gaibu();
                Msg_box.Hide();
                return;
            }

            //ライセンス確認
            LAB_coment.Text = "ライセンス認証中 ";
            // text_all was emptied by the successful CommandGo above, so from here it collects the
            // authlist reply.
            serialPort1.WriteLine("log authlist\r\n");
            bool_str_append = true;

            // Waits 2 s, then up to 7 more one-second steps, stopping early once more than 100
            // characters have arrived, so the total wait is 2 to 9 s.
            await Task.Delay(2000);
            for (int k = 0; k < 7; k++)
            {
                if (text_all.Length > 100)
                {
                    break;
                }
                await Task.Delay(1000);
            }
            license = false;

            // In demo mode the license check is skipped. Otherwise any single entry of SN_text
            // found in the reply grants the license.
            if(bool_demo == true)
            {
                license = true;

            }
            else
            {
                for (int i = 0; i < SN_text.Length; i++)
                {
                    if (text_all.Contains(SN_text[i]))
                    {
                        license = true;
                    }
                }
            }
            // Collection stops here; CommandGo turns it back on for each command.
            bool_str_append = false;
            if (!license)
            {
                MessageBox.Show("ライセンスがないか、ポートが不正です。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Enabled = true;
                Msg_box.Hide();
                Setuzoku_out();
                return;
            }
            //--------------------------------------------------------------

            if (!await CommandGo("FIX NONE", "FIX NONE\r\n"))
            {
                // From here each command goes through CommandGo, and any failure ends the sequence
                // with Setuzoku_out. By then CommandGo has already shown its own message and
                // closed the port.
                Setuzoku_out();
                return;
            }
            if (!await CommandGo("rtkcommand reset", "rtkcommand reset\r\n"))
            {
                Setuzoku_out();
                return;
            }
            // ANTENNAMODE is sent only to the receiver models listed here. GPS_GLO selects mode 1,
            // GPS_BDS selects mode 2 and any other setting selects mode 0.
            if (set_jyushinki == "DavidPlus" | set_jyushinki == "BX316" | set_jyushinki == "BX316R" | set_jyushinki == "BX316D")
            {
                //設定値
                if (set_antenna_mode == "GPS_GLO")
                {
                    if (!await CommandGo("ANTENNAMODE 1", "ANTENNAMODE 1\r\n"))
                    {
                        Setuzoku_out();
                        return;
                    }
                }
                else if (set_antenna_mode == "GPS_BDS")
                {
                    if (!await CommandGo("ANTENNAMODE 2", "ANTENNAMODE 2\r\n"))
                    {
                        Setuzoku_out();
                        return;
                    }
                }
                else
                {
                    if (!await CommandGo("ANTENNAMODE 0", "ANTENNAMODE 0\r\n"))
                    {
                        Setuzoku_out();
                        return;
                    }
                    //--------------------------------------------------------------
                }

            }
            //--------------------------------------------------------------

            if (!await CommandGo("ECUTOFF", "ECUTOFF " + set_gyoukaku + "\r\n"))
            {
                // set_gyoukaku is appended to ECUTOFF as text without any check.
                Setuzoku_out();
                return;
            }
            //--------------------------------------------------------------

            if (!await CommandGo("INTERFACEMODE", "INTERFACEMODE COM1 AUTO AUTO ON\r\n"))
            {
                Setuzoku_out();
                return;
            }
            //--------------------------------------------------------------




            //GGA
            if (!await CommandGo("LOG GPGGA", "LOG COM1 GPGGA ONTIME " + set_epoch + " NOHOLD\r\n"))
            {
                // GGA, GSV and GSA are each logged on both COM1 and COM2 at the set_epoch
                // interval, so a failure on either port ends setup.
                Setuzoku_out();
                return;
            }
            if (!await CommandGo("LOG GPGSV", "LOG COM1 GPGSV ONTIME " + set_epoch + " NOHOLD\r\n"))
            {
                Setuzoku_out();
                return;
            }
            if (!await CommandGo("LOG GPGSA", "LOG COM1 GPGSA ONTIME " + set_epoch + " NOHOLD\r\n"))
            {
                Setuzoku_out();
                return;
            }
            //--------------------------------------------------------------

            if (!await CommandGo("LOG GPGGA", "LOG COM2 GPGGA ONTIME " + set_epoch + " NOHOLD\r\n"))
            {
                Setuzoku_out();
                return;
            }
            if (!await CommandGo("LOG GPGSV", "LOG COM2 GPGSV ONTIME " + set_epoch + " NOHOLD\r\n"))
            {
                Setuzoku_out();
                return;
            }
            if (!await CommandGo("LOG GPGSA", "LOG COM2 GPGSA ONTIME " + set_epoch + " NOHOLD\r\n"))
            {
                Setuzoku_out();
                return;
            }
            //--------------------------------------------------------------

            //その他
            //------GPGLL--------

            if (bool_CBX_GLL == "1")
            {
                // Optional sentences are requested only when their flag string is exactly "1", and
                // each is requested on both ports.
                if (!await CommandGo("LOG GPGLL", "LOG COM1 GPGLL ONTIME " + set_epoch + " NOHOLD\r\n"))
                {
                    Setuzoku_out();
                    return;
                }

                if (!await CommandGo("LOG GPGLL", "LOG COM2 GPGLL ONTIME " + set_epoch + " NOHOLD\r\n"))
                {
                    Setuzoku_out();
                    return;
                }
            }
            //--------------------------------------------------------------


            //------GPVTG--------

            if (bool_CBX_VTG == "1")
            {
                if (!await CommandGo("LOG GPVTG", "LOG COM1 GPVTG ONTIME " + set_epoch + " NOHOLD\r\n"))
                {
                    Setuzoku_out();
                    return;
                }

                if (!await CommandGo("LOG GPVTG", "LOG COM2 GPVTG ONTIME " + set_epoch + " NOHOLD\r\n"))
                {
                    Setuzoku_out();
                    return;
                }
            }
            //--------------------------------------------------------------

            //------GPRMC--------

            if (bool_CBX_RMC == "1")
            {
                if (!await CommandGo("LOG GPRMC", "LOG COM1 GPRMC ONTIME " + set_epoch + " NOHOLD\r\n"))
                {
                    Setuzoku_out();
                    return;
                }

                if (!await CommandGo("LOG GPRMC", "LOG COM2 GPRMC ONTIME " + set_epoch + " NOHOLD\r\n"))
                {
                    Setuzoku_out();
                    return;
                }
            }
            //--------------------------------------------------------------

            //------GPZDA--------
            if (bool_CBX_ZDA == "1")
            {
                if (!await CommandGo("LOG GPZDA", "LOG COM1 GPZDA ONTIME " + set_epoch + " NOHOLD\r\n"))
                {
                    Setuzoku_out();
                    return;
                }

                if (!await CommandGo("LOG GPZDA", "LOG COM2 GPZDA ONTIME " + set_epoch + " NOHOLD\r\n"))
                {
                    Setuzoku_out();
                    return;
                }
            }
            //--------------------------------------------------------------

            //------GPHDT--------
            if (bool_CBX_HDT == "1")
            {
                if (!await CommandGo("LOG GPHDT", "LOG COM1 GPHDT ONTIME " + set_epoch + " NOHOLD\r\n"))
                {
                    Setuzoku_out();
                    return;
                }

                if (!await CommandGo("LOG GPHDT", "LOG COM2 GPHDT ONTIME " + set_epoch + " NOHOLD\r\n"))
                {
                    Setuzoku_out();
                    return;
                }
            }
            //--------------------------------------------------------------

            //GPDEDDING
            if (bool_CBX_dedding == "1")
            {
                if (!await CommandGo("LOG HEADING", "LOG COM1 HEADING ONTIME " + set_epoch + " NOHOLD\r\n"))
                {
                    Setuzoku_out();
                    return;
                }

                if (!await CommandGo("LOG HEADING", "LOG COM2 HEADING ONTIME " + set_epoch + " NOHOLD\r\n"))
                {
                    Setuzoku_out();
                    return;
                }
            }
            //--------------------------------------------------------------

            if (!await CommandGo("SAVECONFIG", "SAVECONFIG\r\n"))
            {
                // SAVECONFIG is the last command, so kekka turns true only after it succeeds.
                Setuzoku_out();
                return;
            }
            //--------------------------------------------------------------
            await Task.Delay(1000);
            // Marks the configuration as done, so Setuzoku_out shows no failure message later.
            kekka = true;
            Msg_box.Hide();
            jikanhyouji = true;
            Enabled = true;


            //解析をおこなう場合は記録は行わない
            if (set_tenken != "する")
            {
                // Unless set_tenken holds the literal checked above, recording is allowed.
                // Otherwise recording stays off and bool_NTRIP_BTN is set instead.
                bool_RecBTN = true;
            }
            else
            {
                //解析をする場合
                bool_RecBTN = false;
                bool_NTRIP_BTN = true;
            }
        }

        private async Task<bool> CommandGo(string cmand, string text)
        {

            // text_all is emptied before the first send and becomes a reply buffer that
            // SerialPort_DataReceived fills from its own thread.
            text_all = "";
            bool_str_append = true;
            // 送信の再試行回数は5
            int i = 0;
            // Sends up to 5 times, with 10 checks 200 ms apart after each send, so a command that
            // never gets "OK" fails after about 10 s. text_all is not cleared between sends, so an
            // "OK" that arrives late for an earlier send still counts.
            while (i < 5)
            {
                serialPort1.WriteLine(text);
                for (int k = 0; k < 10; k++)
                {
                    // Any "OK" anywhere in the collected text counts as success. cmand is used
                    // only for the status label.
                    if (text_all.Contains("OK"))
                    {
                        bool_str_append = false;
                        text_all = "";
                        LAB_coment.Text = cmand + "　OK! ";
                        return true;
                    }
                    await Task.Delay(200);  
                }
                i++;
            }
            LAB_coment.Text = cmand + "　NG! ";
            MessageBox.Show("受信機の設定変更に失敗しました。\r\nエラーが連続する場合は受信機の電源を一度落としてください(2)\r\r＜電源不足の可能性もあります。＞", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            Enabled = true;
            // On failure the port is closed and disposed here, before the caller runs
            // Setuzoku_out.
            serialPort1.Close();
            serialPort1.Dispose();
            Msg_box.Hide();
            return false;
        }
        private void SerialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                // Runs on the serial port's worker thread, not the UI thread. It reads whatever
                // bytes are waiting, which may be part of a sentence or several sentences.
                System.IO.Ports.SerialPort p = (System.IO.Ports.SerialPort)sender;

                byte[] data = new byte[p.BytesToRead];
                p.Read(data, 0, data.Length);

                // The decoded Shift_JIS text is used for parsing and collection, while the raw
                // bytes are what gets forwarded.
                string sjis = Encoding.GetEncoding("shift_jis").GetString(data);
                // A sentence that fails to parse is skipped; the chunk is still collected and
                // forwarded below.
                try { Datahyouji(sjis); } catch { }


                // Collection for CommandGo and the license check happens only while they have the
                // flag set.
                if (bool_str_append)
                {
                    text_all += sjis;
                }
                // Raw bytes are forwarded to serialPort2, and write errors are ignored so
                // forwarding never interrupts receiver data.
                if (bool_serial_out)
                {
                    if (serialPort2.IsOpen)
                    {
                        try
                        {
                            serialPort2.Write(data, 0, data.Length);
                        }
                        catch
                        {
                        }
                    }
                }

                // TCP forwarding. The first failed send turns it off and shows a message, so later
                // chunks are not sent.
                if (bool_tcp_out)
                {
                    if (sckt_gaibu != null)
                    {
                        if (sckt_gaibu.Connected)
                        {
                            try
                            {
                                sckt_gaibu.Send(data);
                            }
                            catch
                            {
                                bool_tcp_out = false;
                                MessageBox.Show("TCP/IP接続が遮断されました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                    }
                }
                return;
            }
            catch
            {
            }
        }

        private void Datahyouji(string txt)
        {
            // Walks the text one character at a time. nmeatxt and ketsugou are fields, so a
            // sentence split across two received chunks is joined.
            for (int i = 0; i < txt.Length; i++)
            {
                // '$' starts an NMEA sentence and '<' starts a receiver message. The marker itself
                // is kept in the buffer.
                if (txt.Substring(i, 1) == "$" | txt.Substring(i,1)=="<")
                {
                    ketsugou = true;
                }
                // The line feed closes the buffer, so the else branch below runs on that character
                // and dispatches the completed line, including its '\r'.
                if (txt.Substring(i, 1) == "\n")
                {
                    ketsugou = false;
                }
                if (ketsugou == true)
                {
                    nmeatxt += txt.Substring(i, 1);
                }
                else
                {
                    // IndexOf >= 1 requires the tag to come after the leading marker. Outside a
                    // sentence every character also reaches this branch, but nmeatxt is then empty
                    // and the three tag checks find nothing. Only one of GGA, GSV and GSA is
                    // handled per line, in that order.
                    if (nmeatxt.IndexOf("GGA") >= 1)
                    {
                        // NMEA_GSA_hed is set on every GGA line before NMEAgga runs.
                        NMEA_GSA_hed = true;
                        NMEAgga(nmeatxt);
                    }
                    else if (nmeatxt.IndexOf("GSV") >= 1)
                    {
                        NMEAgsv(nmeatxt);
                    }

                    else if (nmeatxt.IndexOf("GSA") >= 1)
                    {
                        NMEAgsa(nmeatxt);
                    }
                    // A REFSTATION message spans two lines. The first line starts the buffer, and
                    // the line that follows is appended before the whole text is split on spaces.
                    // Fields 11 to 13 are then read as the base's geocentric X, Y and Z. The buffer is
                    // emptied before they are read, so a message with a missing or non-numeric
                    // field, whose exception ends the rest of that chunk's parsing, does not keep
                    // later messages out.
                    if (nmeatxt.IndexOf("REFSTATION") >= 1 && REFSTATION_str == "")
                    {
                        REFSTATION_str += nmeatxt;
                        bool_REFSTATION = true;
                    }
                    else if (bool_REFSTATION == true)
                    {
                        REFSTATION_str += nmeatxt;
                        bool_REFSTATION = false;
                        string[] refstr = REFSTATION_str.Split(' ');
                        REFSTATION_str = "";

                        Base_ecef_X = double.Parse(refstr[11]);
                        Base_ecef_Y = double.Parse(refstr[12]);
                        Base_ecef_Z = double.Parse(refstr[13]);
                    }
                    // The buffer is emptied after each dispatch, ready for the next marker.
                    nmeatxt = "";

                }
            }
        }
    }
}
