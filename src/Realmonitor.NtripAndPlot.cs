/*
 * Runs the real-time monitor's NTRIP correction link and its plan-view plot. A button click opens
 * a TCP connection to the caster and sends the login request and an optional GGA sentence. Timers
 * then relay caster bytes to the receiver serial port and resend GGA, and the connection
 * reconnects itself after a failure or a long silence. Draw_set sizes the view from the point
 * table zahyoulist and from the recorded results that Rec_read puts in zahyoulist_rec. Base_read
 * then draws both onto pictureBox2 using the X_avg, Y_avg and scale that Draw_set leaves, and
 * draws an optional map image onto pictureBox1.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Drawing.Drawing2D;

namespace TALRENIA
{
    public partial class Realmonitor : Form
    {
        //通信切断設定
        private void Setuzoku_out_gaibu()
        {
            // Clears both external-output flags before closing the port and socket, so output
            // paths that test these flags stop using them. The socket is closed only while it is
            // still connected, and a failed close is ignored.
            bool_serial_out = false; bool_tcp_out = false;
            serialPort2.Close(); serialPort2.Dispose();
            if (sckt_gaibu != null && sckt_gaibu.Connected)
            { try { sckt_gaibu.Close(); sckt_gaibu = null; } catch { } }
            BTN_setsuzoku_gaibu.BackColor = System.Drawing.SystemColors.ActiveCaption;
            BTN_setsuzoku_gaibu.Enabled = true;
            BTN_setsudan_gaibu.Enabled = false;
            this.Enabled = true;
            Msg_box.Hide();
            this.Enabled = true;
        }
        //設定ボタン
        private void BTN_settei_Click(object sender, EventArgs e)
        {
            // A new settings form is created only while the current one is hidden, so repeated
            // clicks never open a second visible copy.
            if (!Real_set_form.Visible)
            {
                //設定フォームを表示する
                Real_set_form = new Real_set();
                Real_set_form.Show();
            }
        }

        /// <summary>
        /// Reads the clock value of dt as a time at a fixed +9 hour offset, whatever its Kind is.
        /// The result is therefore 32400 s less than it would be if the same reading were taken as
        /// UTC.
        /// </summary>
        public static long ToUnixTime(DateTime dt)
        {
            DateTimeOffset dto = new DateTimeOffset(dt.Ticks, new TimeSpan(9, 0, 0));
            return dto.ToUnixTimeSeconds();
        }

        /// <summary>
        /// Returns one field of the first row whose column 1 equals select_name, as text. Columns
        /// 2–8 hold X, Y, H, Lat, Lon, Lat in DMS and Lon in DMS. xLatLatm must match the field
        /// group ("XY", "LatLon" or "LatLon_dsm"), except for "H", which ignores it. A name that is
        /// not found, or a field and group that do not match, gives "0".
        /// </summary>
        private string Zahyou_kensaku(string select_name, string xyh, string xLatLatm)
        {
            // Scans all 1000 rows even after empty ones, because rows are not assumed to be packed
            // at the top.
            for (int i = 0; i < 1000; i++)
            {
                if (zahyoulist[i, 1] == select_name)
                {
                    zahyoulist[i, 1] = select_name;
                    string result_x = zahyoulist[i, 2];
                    string result_y = zahyoulist[i, 3];
                    string result_h = zahyoulist[i, 4];
                    string result_Lat = zahyoulist[i, 5];
                    string result_Lon = zahyoulist[i, 6];
                    string result_Lat_dms = zahyoulist[i, 7];
                    string result_Lon_dms = zahyoulist[i, 8];

                    // For example, ("P1", "Lat", "XY") matches no branch, so the loop breaks and
                    // the method returns "0" rather than the latitude.
                    if (xyh == "X" && xLatLatm == "XY") { return result_x; }
                    else if (xyh == "Y" && xLatLatm == "XY") { return result_y; }
                    else if (xyh == "H") { return result_h; }
                    else if (xyh == "Lat" && xLatLatm == "LatLon") { return result_Lat; }
                    else if (xyh == "Lon" && xLatLatm == "LatLon") { return result_Lon; }
                    else if (xyh == "Lat_dms" && xLatLatm == "LatLon_dsm") { return result_Lat_dms; }
                    else if (xyh == "Lon_dms" && xLatLatm == "LatLon_dsm") { return result_Lon_dms; }
                    else { break; }
                }
            }
            return "0";
        }

        /// <summary>
        /// Maps the GGA fix-quality number to a label. 0 and every value not listed (such as 6)
        /// give "None", 3 gives an empty string, and 7 gives "Base".
        /// </summary>
        string NMEA_state_to_txt(uint state)
        {
            if (state == 0) { return "None"; }
            else if (state == 1) { return "Single"; }
            else if (state == 2) { return "DGNSS"; }
            else if (state == 3) { return ""; }
            else if (state == 4) { return "RTKFix"; }
            else if (state == 5) { return "RTKFloat"; }
            else if (state == 7) { return "Base"; }
            else { return "None"; }
        }

        /// <summary>
        /// NTRIPボタン
        /// </summary>
        private async void BTN_NTRIP_Click(object sender, EventArgs e)
        {
            // The whole form is disabled while the click is handled, so every return path below
            // must enable it again.
            this.Enabled = false;
            // A yellow button means a link is active, so this click disconnects: it closes the
            // socket, stops both timers and turns the button back to the caption colour.
            if (BTN_NTRIP.BackColor == Color.Yellow)
            {
                if (sckt != null)
                { sckt.Close(); sckt = null; }
                try { Timer.Enabled = false; Timer_ntripgga.Enabled = false; } catch { }
                this.Enabled = true;
                BTN_NTRIP.BackColor = System.Drawing.SystemColors.ActiveCaption;
                return;
            }

            // The survey-method text decides GGA use. Automatic VRS sends GGA once and then every
            // 5 s. The fixed-position VRS modes send it only once. Cellular RTK sends none.
            if (CMB_kansoku_houhou.Text == "VRS(自動)") { send_gga = true; send_gga_interval = true; }
            else if (CMB_kansoku_houhou.Text == "VRS(固定座標指定)" || CMB_kansoku_houhou.Text == "VRS(固定自動)")
            { send_gga = true; send_gga_interval = false; }
            else if (CMB_kansoku_houhou.Text == "セルラーRTK") { send_gga = false; send_gga_interval = false; }
            else
            {
                // Any other method needs the receiver connection button to be yellow first.
                if (BTN_setsuzoku.BackColor != Color.Yellow)
                {
                    MessageBox.Show("受信機に接続していません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Console.WriteLine("BTN_VRS_Click():受信機に接続していません。");
                    this.Enabled = true;
                    return;
                }
                else if (!NMEA_GGA_to_VRS_syutoku && send_gga)
                {
                    // After the message the handler waits 5 s and clicks the button again, so the
                    // checks run again until GGA has arrived.
                    MessageBox.Show("NTRIPに送るGGAが取得できていません。もう少ししてから再度接続してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Enabled = true;
                    await Task.Delay(5000);
                    BTN_NTRIP.PerformClick();
                    return;
                }
                else if (CMB_kansoku_houhou.Text == "無線RTK")
                {
                    MessageBox.Show("NTRIP以外の方法が選択されています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Enabled = true;
                    return;
                }
            }

            // TCP is started without being awaited, so the form is enabled again while the
            // connection attempt continues in the background.
            BTN_NTRIP.BackColor = Color.Yellow; TCP(); this.Enabled = true;
        }

        //NTRIPソケット通信接続
        private async void TCP()
        {
            //接続先の指定
            bool bool_ip = !System.Text.RegularExpressions.Regex.IsMatch(set_NTRIP_URL, @"[^0-9\.]");
            // TCP connects to the caster at set_NTRIP_URL:set_NTRIP_Port and logs in to the mount
            // point. It then starts the timers and waits for the base position. bool_ip above is
            // true when the address has only digits and dots, so it is parsed directly and no DNS
            // lookup is made.
            socket = null;

            //通信接続
            int abort1 = 0;
            try
            {
                // Any failure here (host lookup, parse, port number or connect) is caught and
                // leads to a retry after 5 s.
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // A blocking socket is used, so Connect, Send and Receive below hold the UI thread
                // until they finish.
                socket.Blocking = true;
                sckt = socket;
                // A host name is resolved through DNS. The loop keeps the last IPv4 address in the
                // list, because the socket is InterNetwork.
                //簡易IPチェック
                if (!bool_ip)
                { //全アドレスチェック
                    System.Net.IPAddress[] address = System.Net.Dns.GetHostEntry(set_NTRIP_URL).AddressList;
                    for (int i = 0; i < address.Length; i++)
                    { if (address[i].AddressFamily == AddressFamily.InterNetwork) { set_NTRIP_URL = address[i].ToString(); } }

                }
                // After a lookup, set_NTRIP_URL has been overwritten with the numeric address, so
                // later retries skip DNS.
                IPAddress ipadd = IPAddress.Parse(set_NTRIP_URL);
                sckt.Connect(new IPEndPoint(ipadd, int.Parse(set_NTRIP_Port)));
            }
            catch { abort1 = 1; }

            // Retries by recursion every 5 s with no upper limit until the connect succeeds, unless
            // a disconnect during the wait has turned the button from yellow.
            if (abort1 == 1 && (sckt.Connected || sckt != null))
            {
                LAB_coment.Text = "TCP失敗1 インターネット接続確認";
                await Task.Delay(5000);
                socket.Close();
                socket.Dispose();
                sckt = null;
                if (BTN_NTRIP.BackColor == Color.Yellow) { TCP(); }
                return;
            }

            // The user and password are joined as "user:pass" and Base64-encoded for an HTTP Basic
            // Authorization header.
            string userPass = ToBase64(set_NTRIP_User + ':' + set_NTRIP_Pass);//Base64に変換
            String reqHeader = "GET /" + set_NTRIP_Mount + " HTTP/1.1\r\n";
            reqHeader += "User-Agent: NTRIP TALRENIA/\r\n";
            reqHeader += "Authorization: Basic " + userPass + "\r\n"; //ビットコードで記入
            reqHeader += "Accept: */*\r\nConnection: close\r\n";
            reqHeader += "\r\n";
            // The request asks for the mount point as a path and ends with the empty line that
            // closes the header block.
            byte[] request_buf = eEncoding.GetBytes(reqHeader);//byte[]型に変換

            //送信
            sckt.Send(request_buf);

            //受信　200ＯＫ確認
            byte[] buffer = new byte[256];
            // The 100 ms pause gives the reply time to arrive, because only one Receive call is
            // made. A caster that sends nothing within 5 s leaves the buffer empty.
            System.Threading.Thread.Sleep(100);
            // Poll takes microseconds, so 5000000 waits up to 5 s for readable data.
            if (sckt.Poll(5000000, SelectMode.SelectRead)) { sckt.Receive(buffer); }

            // Only the first 256 bytes of the reply are searched for the acceptance line. Any
            // other answer reconnects after 5 s, unless a disconnect came during the wait.
            if (System.Text.Encoding.GetEncoding("shift_jis").GetString(buffer, 0, buffer.Length).IndexOf("ICY 200 OK") >= 0)
            { LAB_coment.Text = "TCP接続成功"; }
            else
            {
                // A reply without "ICY 200 OK" is treated as a refused login or unknown mount
                // point.
                if (sckt.Connected || sckt != null)
                {
                    LAB_coment.Text = "TCP失敗2";
                    await Task.Delay(5000);
                    LAB_coment.Text = "TCP失敗2";
                    socket.Close();
                    socket.Dispose();
                    sckt = null;
                    if (BTN_NTRIP.BackColor == Color.Yellow) { TCP(); }
                }
                return;
            }

            //VRSのGGA送信
            if (send_gga)
            {
                // Text shorter than 10 characters counts as no GGA sentence yet. The link is then
                // closed and the button reset instead of sending an unusable position.
                if (NMEA_GGA_to_VRS.Length < 10)
                {
                    System.Windows.Forms.MessageBox.Show("GGAが取得できません。" + "\r\n" + "受信機側のポートは　" + set_jyushinki + "です。" + "\r\n" + "受信機側のポートを確認してください。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    sckt.Close(); sckt = null;
                    BTN_NTRIP.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    Setuzoku_out();
                    return;
                }

                // The GGA sentence gets a CRLF terminator, so the caster can split it as one line.
                string gga_line = NMEA_GGA_to_VRS + "\r\n";
                buffer = eEncoding.GetBytes(gga_line);
                // The caster uses this first position to decide which correction data to stream.
                sckt.Send(buffer);
            }

            //受信データの取り出し
            Timer = new System.Windows.Forms.Timer();
            // Caster data is polled every 100 ms on the UI thread. This interval also sets the 10
            // s silence limit used in NTRIPtick.
            Timer.Interval = 100;
            Timer.Tick += new EventHandler(NTRIPtick);
            Timer.Enabled = true;

            //GGAを５秒ごとに送信
            if (send_gga_interval)
            {
                // Only automatic VRS keeps a 5 s GGA timer, so the caster can follow a moving
                // receiver.
                Timer_ntripgga = new System.Windows.Forms.Timer();
                Timer_ntripgga.Interval = 5000;
                Timer_ntripgga.Tick += new EventHandler(NTRIPtick_gga);
                Timer_ntripgga.Enabled = true;
            }

            // Waits up to 10 tries of 5 s each, about 50 s, for the base's geocentric position.
            // It counts as missing while any one component is exactly zero.
            for (int i = 0; i < 10; i++)
            {
                if (Base_ecef_X != 0 && Base_ecef_Y != 0 && Base_ecef_Z != 0)
                {
                    this.Enabled = true;
                    return;
                }
                else
                {
                    // Asks the receiver over serialPort1 for its reference-station record, then
                    // waits 5 s. If WriteLine throws, the wait is skipped too, so a failing port
                    // uses up the ten tries almost at once.
                    try { serialPort1.WriteLine("log refstation" + "\r\n"); await Task.Delay(5000); }
                    catch { }
                }
            }

            // After all tries with any Base_ecef component still zero, the user is told to check
            // the method, and the link is closed.
            MessageBox.Show("Baseの座標が取得できません。" + "\r\n" + "観測方法が正しいか確認してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            try
            {
                if (sckt.Connected || sckt != null)
                {
                    sckt.Close(); sckt = null;
                    BTN_NTRIP.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    Setuzoku_out(); return;
                }
                this.Enabled = true;
            }
            catch { this.Enabled = true; }
        }
        /// <summary>
        /// Timer handler that reads whatever the socket has buffered and writes those bytes
        /// unchanged to the receiver on serialPort1. Each read resets the silence counter.
        /// </summary>
        private async void NTRIPtick(Object o, EventArgs e)
        {
            try
            {
                //バイト配列の読み込み
                int size = sckt.Available;
                if (size > 0)
                {
                    // The counter only paces the log: on the 11th read since the last reset, the
                    // current GGA text is appended to config\NtripLog.TXT and the count restarts
                    // at 0.
                    count_Receive++;
                    net_setuzoku_count = 0;
                    Byte[] buffer = new byte[size];
                    sckt.Receive(buffer);
                    serialPort1.Write(buffer, 0, size);
                    if (count_Receive > 10)
                    {
                        // Awaiting the save lets later timer ticks run before it finishes, and a
                        // failed save is ignored.
                        try { await TxtSave(NMEA_GGA_txt + "\r\n", storageFolder + @"config\NtripLog.TXT", true); }
                        catch { }
                        count_Receive = 0;
                    }
                }
                else { net_setuzoku_count++; }

                // More than 100 empty polls at 100 ms, about 10 s of silence, stops this timer and
                // the GGA timer and reconnects; the reconnect starts new ones.
                if (net_setuzoku_count > 100)
                {
                    // Timer.Enabled is checked so that only one tick starts the reconnect, even
                    // when several ticks reach this point.
                    if ((sckt.Connected || sckt != null) && Timer.Enabled)
                    {
                        Timer.Enabled = false;
                        try { Timer_ntripgga.Enabled = false; } catch { }
                        net_setuzoku_count = 0;
                        LAB_coment.Text = "TCP失敗3";
                        socket.Close(); socket.Dispose();
                        sckt = null;
                        // TCP is started without being awaited, so the label write below happens
                        // right away, not after the reconnect.
                        TCP();
                        LAB_coment.Text = "TCP失敗3";
                    }
                    else { return; }
                }
            }
            catch
            {
                // Any exception during a read stops both timers if the socket is still connected,
                // and always turns the button back to its idle colour.
                if (sckt != null && sckt.Connected)
                { sckt.Close(); sckt = null; Timer.Enabled = false; try { Timer_ntripgga.Enabled = false; } catch { } }
                BTN_NTRIP.BackColor = System.Drawing.SystemColors.ActiveCaption;
            }
        }

        /// <summary>
        /// Sends the latest GGA sentence to the caster, Shift-JIS encoded and CRLF-terminated. It
        /// runs every 5 s only in automatic VRS mode, and a failed send is ignored until the next
        /// tick.
        /// </summary>
        private void NTRIPtick_gga(Object o, EventArgs e)
        {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("shift_jis");
            try { string gga_line = NMEA_GGA_to_VRS + "\r\n"; Byte[] buffer = enc.GetBytes(gga_line); sckt.Send(buffer); } catch { }
        }

        /// <summary>
        /// Encodes with eEncoding, the same encoding used for the request header, so the
        /// credentials in the header match their bytes.
        /// </summary>
        private string ToBase64(string str)
        {
            Byte[] bytes = eEncoding.GetBytes(str);
            return Convert.ToBase64String(bytes, 0, bytes.Length);
        }
        //方向距離抽出
        double Houkou_kyori_X(double X, double kyori, double houkou)
        {
            // Moves a point by a distance along a direction in degrees. With houkou = 90, X gains
            // the full distance and Houkou_kyori_Y leaves Y unchanged. With houkou = 0, only Y
            // moves.
            return X + (Math.Sin(houkou / 180 * Math.PI) * kyori);
        }
        double Houkou_kyori_Y(double Y, double kyori, double houkou)
        {
            return Y + (Math.Cos(houkou / 180 * Math.PI) * kyori);
        }

        /// <summary>
        /// 記録データ読み込み
        /// </summary>

        private void Rec_read()
        {
            // Without a site name there is no folder to read, so the recorded table is left as it
            // is.
            if (genbamei == "")
            {
                return;
            }
            // Reads every .tvo file directly in the site's RTK folder, without subfolders. Each
            // file fills one row of zahyoulist_rec, in the order GetFiles returns them.
            DirectoryInfo di = new DirectoryInfo(storageFolder + @"work\" + genbamei + @"\RTK");
            FileInfo[] RecList = di.GetFiles("*.tvo", System.IO.SearchOption.TopDirectoryOnly);
            int flt_i = 0;
            foreach (FileInfo f in RecList)
            {

                //テキストデータチェック
                StreamReader sr = new StreamReader(f.FullName, eEncoding);
                // Each file's first line gives the point name: its second comma field goes to
                // column 0.
                stResult = string.Empty; string stBuffer; int rec_coment = 0; bool bool_get_kiten = false;
                bool rec_start = false;
                while (sr.Peek() >= 0)
                {
                    try
                    {
                        stBuffer = sr.ReadLine();
                        if (bool_get_kiten == false)
                        {
                            string[] loaddata = stBuffer.Split(',');
                            zahyoulist_rec[flt_i, 0] = loaddata[1];
                            bool_get_kiten = true;
                        }

                        // The line after the REALTIME_DATA_END line goes to column 1 (X), and the
                        // line after that to column 2 (Y). rec_coment becomes 1 at the end of the
                        // marker's own iteration, so the next line is stored first.
                        if (stBuffer.Contains("REALTIME_DATA_END"))
                        {
                            rec_start = true;
                        }
                        else if (rec_coment == 1)
                        {
                            zahyoulist_rec[flt_i, 1] = stBuffer;
                        }
                        else if (rec_coment == 2)
                        {
                            zahyoulist_rec[flt_i, 2] = stBuffer;
                        }

                        // Counting continues past 2, so lines after the Y line are read but not
                        // stored.
                        if (rec_start) { rec_coment++; }
                    }
                    catch { }
                }
                sr.Close();
                sr.Dispose();
                // The row index grows once per file, even when nothing was parsed from that file,
                // so rows stay aligned with file order.
                flt_i++;
            }
        }

        /// <summary>
        /// 描画データ合成して平均値算出・倍率算出
        /// </summary>
        private void Draw_set()
        {
            // The wide starting bounds are sentinels. They are replaced when row 0 holds a point,
            // and otherwise narrowed by the first value that passes the comparisons.
            double X_min = 100000000;
            double Y_min = 100000000;
            double X_max = -100000000;
            double Y_max = -100000000;

            X_avg = 0;
            Y_avg = 0;
            for (int i = 0; i < 1000; i++)
            {
                if (zahyoulist[i, 1] != null)
                {
                    if (i == 0)
                    {
                        X_min = double.Parse(zahyoulist[i, 2]);
                        X_max = double.Parse(zahyoulist[i, 2]);
                        Y_min = double.Parse(zahyoulist[i, 3]);
                        Y_max = double.Parse(zahyoulist[i, 3]);
                    }

                    if (double.Parse(zahyoulist[i, 2]) < X_min) { X_min = double.Parse(zahyoulist[i, 2]); }
                    else if (double.Parse(zahyoulist[i, 2]) > X_max) { X_max = double.Parse(zahyoulist[i, 2]); }

                    if (double.Parse(zahyoulist[i, 3]) < Y_min) { Y_min = double.Parse(zahyoulist[i, 3]); }
                    else if (double.Parse(zahyoulist[i, 3]) > Y_max) { Y_max = double.Parse(zahyoulist[i, 3]); }
                }
                // Recorded results widen the same bounds, so they fit inside the view next to the
                // listed points.
                if (zahyoulist_rec[i, 1] != null && zahyoulist_rec[i, 2] != null)
                {
                    if (double.Parse(zahyoulist_rec[i, 1]) < X_min) { X_min = double.Parse(zahyoulist_rec[i, 1]); }
                    else if (double.Parse(zahyoulist_rec[i, 1]) > X_max) { X_max = double.Parse(zahyoulist_rec[i, 1]); }

                    if (double.Parse(zahyoulist_rec[i, 2]) < Y_min) { Y_min = double.Parse(zahyoulist_rec[i, 2]); }
                    else if (double.Parse(zahyoulist_rec[i, 2]) > Y_max) { Y_max = double.Parse(zahyoulist_rec[i, 2]); }
                }

            }

            // The view centre is the middle of the bounding box, not the mean of the points.
            X_avg = (X_max + X_min) / 2;
            Y_avg = (Y_max + Y_min) / 2;

            // When every point is at the same place the spans are zero, and a fixed zoom of 0.6 is
            // used.
            if (X_max == X_min && Y_max == Y_min) { scale = 0.6; }
            else
            {
                // The bounding span fills half of the picture height (X) or width (Y), and the
                // smaller factor is kept so both fit. If only the X span is zero, scale_1 becomes
                // +Infinity, and scale_2 is then chosen.
                double scale_1 = (pictureBox2.Height / (X_max - X_min) / 2);
                double scale_2 = (pictureBox2.Width / (Y_max - Y_min) / 2);
                if (scale_1 < scale_2) { scale = scale_1; }
                else { scale = scale_2; }
            }
            // Rounds down to one decimal place. For example, 3.47 becomes 3.4, which makes the fit
            // slightly looser, never tighter.
            scale = Math.Floor(scale * 10) / 10;//切り捨て
            LBL_zoom.Text = scale.ToString("#0.00000000");
        }

        /// <summary>
        /// Redraws the plan view. World X maps to screen up and world Y to screen right: screen x =
        /// W/2 − (center_Y − Y)·scale and screen y = H/2 + (center_X − X)·scale. For example, with
        /// scale 2 a point 10 m east of the centre appears 20 px right of the middle.
        /// </summary>
        private void Base_read(object o, EventArgs e)
        {
            //描画データを読み込んでプロットする。
            // 前の画像の破棄
            pictureBox2.Image = null;

            // canvasとgraphics
            this.canvas2 = new Bitmap(this.pictureBox2.Width, this.pictureBox2.Height);
            // Drawing goes to a new bitmap that replaces the picture only at the end, so the view
            // never shows a half-drawn frame.
            this.g2 = Graphics.FromImage(this.canvas2);

            //中心指定
            center_X = X_avg;
            center_Y = Y_avg;

            // In crosshair mode the view follows the receiver's current grid position. Otherwise
            // it centres on the selected start point, when one is chosen.
            if (plot_jyujimark) { center_X = NMEAGGA_x; center_Y = NMEAGGA_y; }
            else if (CMB_yudou_kiten.Text != "")
            {
                for (int i = 0; i < 1000; i++)
                {
                    if (zahyoulist[i, 1] != null)
                    {
                        double G_x = double.Parse(zahyoulist[i, 2]);
                        double G_y = double.Parse(zahyoulist[i, 3]);
                        double G_h = double.Parse(zahyoulist[i, 4]);
                        double G_lat = double.Parse(zahyoulist[i, 5]);
                        double G_lon = double.Parse(zahyoulist[i, 6]);
                        double G_lat_dms = double.Parse(zahyoulist[i, 7]);
                        double G_lon_dms = double.Parse(zahyoulist[i, 8]);

                        // If several rows share the selected name, the last one in the table sets
                        // the centre.
                        if (CMB_yudou_kiten.Text == zahyoulist[i, 1]) { center_X = G_x; center_Y = G_y; }
                    }
                }
            }

            //直線描画
            for (int i = 0; i < 1000; i++)
            {
                if (zahyoulist[i, 1] != null)
                {
                    double G_x = double.Parse(zahyoulist[i, 2]);
                    double G_y = double.Parse(zahyoulist[i, 3]);
                    double G_h = double.Parse(zahyoulist[i, 4]);
                    double G_lat = double.Parse(zahyoulist[i, 5]);
                    double G_lon = double.Parse(zahyoulist[i, 6]);
                    double G_lat_dms = double.Parse(zahyoulist[i, 7]);
                    double G_lon_dms = double.Parse(zahyoulist[i, 8]);

                    // Colours mark roles: the start point is magenta, the direction point green,
                    // the fixed point green with a smaller ring, and all others blue. The
                    // guide-line and fixed-point fields are set only while a matching row exists,
                    // so an unmatched name keeps the earlier values.
                    if (CMB_yudou_kiten.Text == zahyoulist[i, 1])
                    {
                        houkouyuudou_kiten_x = G_x;
                        houkouyuudou_kiten_y = G_y;
                        houkouyuudou_kiten_h = G_h;

                        Drw_arc((float)(pbox_W / 2 - (center_Y - G_y) * scale), (float)(pbox_H / 2 + (center_X - G_x) * scale), 5, new Pen(Color.Magenta, 2));
                        Drw_txt(zahyoulist[i, 1], (float)(pbox_W / 2 - (center_Y - G_y) * scale), (float)(pbox_H / 2 + (center_X - G_x) * scale), 15, System.Drawing.Brushes.Magenta);
                    }
                    else if (CMB_yudou_houkou.Text == zahyoulist[i, 1])
                    {
                        houkouyuudou_houkou_x = G_x;
                        houkouyuudou_houkou_y = G_y;
                        houkouyuudou_houkou_h = G_h;

                        Drw_arc((float)(pbox_W / 2 - (center_Y - G_y) * scale), (float)(pbox_H / 2 + (center_X - G_x) * scale), 5, new Pen(Color.Green, 2));
                        Drw_txt(zahyoulist[i, 1], (float)(pbox_W / 2 - (center_Y - G_y) * scale), (float)(pbox_H / 2 + (center_X - G_x) * scale), 15, System.Drawing.Brushes.Green);
                    }
                    else if (CMB_kotei.Text == zahyoulist[i, 1])
                    {
                        houkouyuudou_kotei_x = G_x;
                        houkouyuudou_kotei_y = G_y;
                        houkouyuudou_kotei_h = G_h;
                        houkouyuudou_kotei_lat = G_lat;
                        houkouyuudou_kotei_lon = G_lon;
                        houkouyuudou_kotei_lat_dms = G_lat_dms;
                        houkouyuudou_kotei_lon_dms = G_lon_dms;

                        Drw_arc((float)(pbox_W / 2 - (center_Y - G_y) * scale), (float)(pbox_H / 2 + (center_X - G_x) * scale), 3, new Pen(Color.Green, 2));
                        Drw_txt(zahyoulist[i, 1], (float)(pbox_W / 2 - (center_Y - G_y) * scale), (float)(pbox_H / 2 + (center_X - G_x) * scale), 15, System.Drawing.Brushes.Green);
                    }
                    else
                    {
                        Drw_arc((float)(pbox_W / 2 - (center_Y - G_y) * scale), (float)(pbox_H / 2 + (center_X - G_x) * scale), 5, new Pen(Color.Blue, 2));
                        Drw_txt(zahyoulist[i, 1], (float)(pbox_W / 2 - (center_Y - G_y) * scale), (float)(pbox_H / 2 + (center_X - G_x) * scale), 15, System.Drawing.Brushes.Blue);
                    }
                }
                // Recorded results are drawn as small chocolate rings with an italic name, taken
                // from column 0, read by Rec_read.
                if (zahyoulist_rec[i, 1] != null)
                {
                    double G_x = double.Parse(zahyoulist_rec[i, 1]);
                    double G_y = double.Parse(zahyoulist_rec[i, 2]);

                    Drw_arc((float)(pbox_W / 2 - (center_Y - G_y) * scale), (float)(pbox_H / 2 + (center_X - G_x) * scale), 2, new Pen(Color.Chocolate, 1));
                    Drw_txt2(zahyoulist_rec[i, 0], (float)(pbox_W / 2 - (center_Y - G_y) * scale), (float)(pbox_H / 2 + (center_X - G_x) * scale), 12, System.Drawing.Brushes.Chocolate);
                }
            }

            // Draws the guide line from the start point (S) to the direction point (D) in magenta.
            // Blue extends it 5 S–D lengths behind S, and green 3 lengths beyond D. For example,
            // with S = (0,0) and D = (10,0): blue runs from (−50,0) to S, and green from D to
            // (40,0).
            if (CMB_yudou_kiten.Text != "" && CMB_yudou_houkou.Text != "")
            {
                double vec_x = (houkouyuudou_houkou_x - houkouyuudou_kiten_x);
                double vec_y = (houkouyuudou_houkou_y - houkouyuudou_kiten_y);
                Drw_line((float)(pbox_W / 2 - (center_Y - houkouyuudou_kiten_y) * scale), (float)(pbox_H / 2 + (center_X - houkouyuudou_kiten_x) * scale), (float)(pbox_W / 2 - (center_Y - houkouyuudou_houkou_y) * scale), (float)(pbox_H / 2 + (center_X - houkouyuudou_houkou_x) * scale), new Pen(Color.Magenta, 2));
                Drw_line((float)(pbox_W / 2 - (center_Y - houkouyuudou_kiten_y + (vec_y * 5)) * scale), (float)(pbox_H / 2 + (center_X - houkouyuudou_kiten_x + (vec_x * 5)) * scale), (float)(pbox_W / 2 - (center_Y - houkouyuudou_kiten_y) * scale), (float)(pbox_H / 2 + (center_X - houkouyuudou_kiten_x) * scale), new Pen(Color.Blue, 2));
                Drw_line((float)(pbox_W / 2 - (center_Y - houkouyuudou_houkou_y) * scale), (float)(pbox_H / 2 + (center_X - houkouyuudou_houkou_x) * scale), (float)(pbox_W / 2 - (center_Y - houkouyuudou_houkou_y - (vec_y * 3)) * scale), (float)(pbox_H / 2 + (center_X - houkouyuudou_houkou_x - (vec_x * 3)) * scale), new Pen(Color.Green, 2));
            }

            if (plot_jyujimark)
            {
                // The four calls draw 50-pixel arms up, down, right and left of the receiver
                // position, forming a crosshair.
                Drw_line2((float)(pbox_W / 2 - (center_Y - NMEAGGA_y) * scale), (float)(pbox_H / 2 + (center_X - NMEAGGA_x) * scale), 0, 50, new Pen(Color.Cyan, 2));
                Drw_line2((float)(pbox_W / 2 - (center_Y - NMEAGGA_y) * scale), (float)(pbox_H / 2 + (center_X - NMEAGGA_x) * scale), 0, -50, new Pen(Color.Cyan, 2));
                Drw_line2((float)(pbox_W / 2 - (center_Y - NMEAGGA_y) * scale), (float)(pbox_H / 2 + (center_X - NMEAGGA_x) * scale), 50, 0, new Pen(Color.Cyan, 2));
                Drw_line2((float)(pbox_W / 2 - (center_Y - NMEAGGA_y) * scale), (float)(pbox_H / 2 + (center_X - NMEAGGA_x) * scale), -50, 0, new Pen(Color.Cyan, 2));
            }

            if (CMB_map.Text != "")
            {
                // bool_MAP flips on each call, so the map image is reloaded and drawn only on
                // every second redraw, and the last map stays shown in between.
                if (bool_MAP)
                {
                    //地図プロット
                    try
                    {
                        string map_img_name = System.IO.Path.GetFileNameWithoutExtension(storageFolder + @"work\" + genbamei + @"\Map\" + CMB_map.Text);
                        string point_txt = storageFolder + @"work\" + genbamei + @"\Map\" + map_img_name + ".point";
                        string point_img = storageFolder + @"work\" + genbamei + @"\Map\" + CMB_map.Text;
                        double X = 0;
                        double Y = 0;
                        double X2 = 0;
                        double Y2 = 0;

                        // The .point file next to the image gives reference values line by line,
                        // in the order X, Y, Y2, X2. A missing file leaves all four at 0.
                        if (File.Exists(point_txt))
                        {
                            //座標点読み込み
                            StreamReader sr = new StreamReader(point_txt, eEncoding);
                            string buf = "";
                            int i = 0;
                            while (sr.Peek() >= 0)
                            {
                                buf = sr.ReadLine();
                                if (i == 0) { X = double.Parse(buf); }
                                else if (i == 1) { Y = double.Parse(buf); }
                                else if (i == 2) { Y2 = double.Parse(buf); }
                                else if (i == 3) { X2 = double.Parse(buf); }
                                i++;
                            }
                            sr.Close(); sr.Dispose();
                        }

                        // 前の画像の破棄
                        pictureBox1.Image = null;
                        // canvasとgraphics
                        this.canvas1 = new Bitmap(this.pictureBox1.Width, this.pictureBox1.Height);
                        this.g1 = Graphics.FromImage(this.canvas1);

                        // The image is loaded from a copy of its bytes, so the file itself is not
                        // held open by the Image.
                        img = Image.FromStream(new MemoryStream(File.ReadAllBytes(point_img)));

                        // imgscal is map units per image pixel, taken from the width X2 − Y. The
                        // image is then placed by the offset of its reference corner from the
                        // top-left world coordinates of the view.
                        double imgscal = ((X2 - Y) / (img.Width));
                        double X_max = (center_X + ((pictureBox1.Height / 2.0) / scale));
                        double Y_max = (X - X_max);
                        double X_min = (center_Y - ((pictureBox1.Width / 2.0) / scale));
                        double Y_min = (Y - X_min);

                        g1.DrawImage(img, (float)(Y_min * scale), (float)-(Y_max * scale), (float)(img.Width * scale * imgscal), (float)(img.Height * scale * imgscal));

                        // Any failure while reading or drawing the map is ignored, and the
                        // previous map image stays in place.
                        img.Dispose();
                        this.g1.Dispose();
                        // 新しい画像の設定
                        pictureBox1.Image = this.canvas1;

                    }
                    catch
                    { }
                    bool_MAP = false;
                }
                else
                {
                    bool_MAP = true;
                }
            }
            else { pictureBox1.Image = null; }

            g2.Dispose();
            // 新しい画像の設定
            pictureBox2.Image = this.canvas2;

        }

        /// <summary>
        /// Turns the mouse position back into world coordinates by reversing the plot mapping,
        /// using pictureBox1's size. For example, at e.Y = 0 the X shown is center_X +
        /// height/2/scale.
        /// </summary>
        private void pictureBox2_MouseMove(object sender, MouseEventArgs e)
        {
            double X_max = (center_X + ((pictureBox1.Height / 2.0) / scale));
            double Y_min = (center_Y - ((pictureBox1.Width / 2.0) / scale));
            label13.Text = "X=" + (X_max - (e.Y / scale)).ToString("#0.000");
            label14.Text = "Y=" + (Y_min + (e.X / scale)).ToString("#0.000");
        }

        /// <summary>
        /// Writes bold text 5 px right of and 10 px above the given point, next to its ring.
        /// </summary>
        private void Drw_txt(String text, float x, float y, float size, System.Drawing.Brush brushcor)
        {
            // フォント
            using (Font drawFont = new Font("MS UI Gothic", size, System.Drawing.FontStyle.Bold))
            { g2.DrawString(text, drawFont, brushcor, x + 5, y - 10); }
        }
        /// <summary>
        /// Same placement as Drw_txt, but in italic for recorded results.
        /// </summary>
        private void Drw_txt2(String text, float x, float y, float size, System.Drawing.Brush brushcor)
        {
            // フォント
            using (Font drawFont = new Font("MS UI Gothic", size, System.Drawing.FontStyle.Italic))
            { g2.DrawString(text, drawFont, brushcor, x + 5, y - 10); }
        }
        /// <summary>
        /// Disposes the pen it receives, so callers must pass a fresh Pen each time and must not
        /// use it after the call.
        /// </summary>
        private void Drw_line(float x1, float y1, float x2, float y2, Pen cor)
        {
            g2.DrawLine(cor, x1, y1, x2, y2);
            cor.Dispose();
        }
        /// <summary>
        /// Draws from (x1, y1) by a pixel offset instead of to an end point. The pen is disposed
        /// after use.
        /// </summary>
        private void Drw_line2(float x1, float y1, float x1_l, float y1_l, Pen cor)
        {
            g2.DrawLine(cor, x1, y1, x1 + x1_l, y1 + y1_l);
            cor.Dispose();
        }

        /// <summary>
        /// Draws a full circle of radius r centred on (x, y), then disposes the pen.
        /// </summary>
        private void Drw_arc(float x, float y, float r, Pen cor)
        {
            g2.DrawArc(cor, x - r, y - r, r * 2, r * 2, 0, 360);
            cor.Dispose();
        }

        private void CMB_yudou_kiten_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CMB_yudou_houkou_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CMB_kotei_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// アンテナ補正値算出
        /// </summary>
        private void Antenna()
        {
            // Text that is not a number is cleared. An empty height gives an antenna correction of
            // 0 and stops here.
            if (!double.TryParse(TBX_Antenna_H.Text, out _)) { TBX_Antenna_H.Text = ""; ANT_isou = 0; }
            if (TBX_Antenna_H.Text == "") { ANT_isou = 0; return; }

            // Only this antenna model has offsets here: base to phase centre 0.046, radius 0.076,
            // base to tab 0.03. Any other model forces the phase-centre setting and uses the
            // height as entered.
            if (set_antenna == "TRSAX3702")
            {
                ANT_soko_isoutyuusin = 0.046; //底部から位相中心まで
                ANT_R = 0.076; //アンテナの半径
                ANT_soko_tab = 0.03; //底部からタブの下までの距離
                try
                {
                    if (CMB_antenna_ichi.Text == "位相中心")
                    { ANT_isou = double.Parse(TBX_Antenna_H.Text); }
                    else if (CMB_antenna_ichi.Text == "底部")
                    { ANT_isou = double.Parse(TBX_Antenna_H.Text) + ANT_soko_isoutyuusin; }
                    else if (CMB_antenna_ichi.Text == "タブ斜距離") //pythagorean_theorem
                    {
                        // The tab slant is the hypotenuse over the antenna radius. For example, a
                        // slant of 1.5 gives √(2.25 − 0.005776) ≈ 1.49807. Adding 0.046 and
                        // subtracting 0.03 gives 1.51407, which is 1.514 after rounding.
                        double ANT_kyoriH = Math.Sqrt(Math.Pow(double.Parse(TBX_Antenna_H.Text), 2.0) - (Math.Pow(ANT_R, 2.0)));
                        ANT_isou = (ANT_kyoriH + ANT_soko_isoutyuusin - ANT_soko_tab);
                    }
                    else if (CMB_antenna_ichi.Text == "R130斜距離") //pythagorean_theorem
                    {
                        // The same right-triangle step with a fixed 0.13 horizontal leg. For
                        // example, 1.5 gives √(2.25 − 0.0169) ≈ 1.49436, and adding 0.046 gives
                        // 1.540.
                        double ANT_kyoriH = Math.Sqrt(Math.Pow(double.Parse(TBX_Antenna_H.Text), 2.0) - (Math.Pow(0.13, 2.0)));
                        ANT_isou = (ANT_kyoriH + ANT_soko_isoutyuusin);
                    }
                }
                catch { ANT_isou = 0; }
            }
            else { CMB_antenna_ichi.Text = "位相中心"; ANT_isou = double.Parse(TBX_Antenna_H.Text); }

            // Multiplies by 1000, rounds with halves away from zero, and divides again, which
            // rounds to three decimals (millimetres when heights are in metres).
            ANT_isou *= 1000;
            ANT_isou = System.Math.Round(ANT_isou, System.MidpointRounding.AwayFromZero);
            ANT_isou /= 1000;
        }

        /// <summary>
        /// Saves a JPEG of the whole form in the site's SCS folder, creating the folder when it is
        /// missing. The file name joins a UTC time stamp with the session, number and name combo
        /// texts.
        /// </summary>
        private void BTN_cap_Click(object sender, EventArgs e)
        {
            Msg_box.Show();
            Msg_box_label1.Text = "保存しました";
            Msg_box_label1.Update();
            string ScrenCaputerImagePass = storageFolder + @"work\" + genbamei + "\\SCS";
            if (Directory.Exists(ScrenCaputerImagePass) == false)
            { System.IO.Directory.CreateDirectory(ScrenCaputerImagePass); }

            DateTime dt2 = System.DateTime.UtcNow;
            string timstmp = dt2.ToString("SCR_UTC_yyyyMMdd_HHmmss") + "_" + CMB_sessyon.Text + "_" + CMB_NO.Text + "_" + CMB_meisyou.Text;
            // The bitmap matches the form's outer size, and DrawToBitmap copies the form into it
            // before it is saved.
            Bitmap img = new Bitmap(this.Width, this.Height);//System.Drawing.Imageクラスのインスタンスを作成
            this.DrawToBitmap(img, new Rectangle(0, 0, this.Width, this.Height));//描画先とするImageオブジェクトを作成する
            using (FileStream file = File.Create(ScrenCaputerImagePass + "\\" + timstmp + ".jpg")) { img.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg); }
            img.Dispose();
            Msg_box_label1.Update();
            Msg_box.Hide();
        }

        /// <summary>
        /// Each Response_LAB_yuudou method sets its label and adds a newline. When it is called
        /// from another thread, it queues itself on the UI thread through this delegate with
        /// BeginInvoke and returns without waiting.
        /// </summary>
        delegate void SetTextCallback(string text);
        private void Response_LAB_yuudou1(string text)
        {
            //コントロールのInvokeRequiredプロパティを調べる
            if (this.LAB_yuudou1.InvokeRequired == true)
            {
                //別のスレッドから呼び出されたとき。
                //このメソッドをBeginInvokeで呼び出す
                SetTextCallback setText =
                    new SetTextCallback(Response_LAB_yuudou1);
                this.BeginInvoke(setText, new object[] { text });
            }
            else
            {
                //コントロールを作成したスレッドから呼び出されたとき。
                this.LAB_yuudou1.Text = text + "\n";
            }
        }

        private void Response_LAB_yuudou2(string text)
        {
            //コントロールのInvokeRequiredプロパティを調べる
            if (this.LAB_yuudou2.InvokeRequired == true)
            {
                //別のスレッドから呼び出されたとき。
                //このメソッドをBeginInvokeで呼び出す
                SetTextCallback setText =
                    new SetTextCallback(Response_LAB_yuudou2);
                this.BeginInvoke(setText, new object[] { text });
            }
            else
            {
                //コントロールを作成したスレッドから呼び出されたとき。
                this.LAB_yuudou2.Text = text + "\n";
            }
        }


        private void Response_LAB_yuudou3(string text)
        {
            //コントロールのInvokeRequiredプロパティを調べる
            if (this.LAB_yuudou3.InvokeRequired == true)
            {
                //別のスレッドから呼び出されたとき。
                //このメソッドをBeginInvokeで呼び出す
                SetTextCallback setText =
                    new SetTextCallback(Response_LAB_yuudou3);
                this.BeginInvoke(setText, new object[] { text });
            }
            else
            {
                //コントロールを作成したスレッドから呼び出されたとき。
                this.LAB_yuudou3.Text = text + "\n";
            }
        }

        private void Response_LAB_yuudou4(string text)
        {
            //コントロールのInvokeRequiredプロパティを調べる
            if (this.LAB_yuudou4.InvokeRequired == true)
            {
                //別のスレッドから呼び出されたとき。
                //このメソッドをBeginInvokeで呼び出す
                SetTextCallback setText =
                    new SetTextCallback(Response_LAB_yuudou4);
                this.BeginInvoke(setText, new object[] { text });
            }
            else
            {
                //コントロールを作成したスレッドから呼び出されたとき。
                this.LAB_yuudou4.Text = text + "\n";
            }
        }
    }
}
