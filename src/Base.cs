/*
 * Edits the base-station settings of the current site. It takes the site from the last line of
 * config\conf_genba.ini, fills the base-point list from that site's data_zahyou.txt, and loads
 * saved values from conf_base.ini and conf_home_ntrip_sever_auto.ini. On save it writes both files
 * back under work\<site>. Every later step reads genbamei, so Genbaread must run first. Load and
 * save share fixed line positions in conf_base.ini, so an index changed in one must change in the
 * other.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TALRENIA
{
    public partial class Base : Form
    {
        string storageFolder = AppDomain.CurrentDomain.BaseDirectory;
        Encoding enc = Encoding.GetEncoding("shift_jis");
        /// <summary>
        /// Stays "" until Genbaread finds a site; the loaders skip and the save handler refuses
        /// while it is "".
        /// </summary>
        string genbamei = "";
        StreamReader file_Reader;

        public Base()
        {
            InitializeComponent();
            // The choices Realmonitor offers for where the antenna height was measured.
            CMB_Base_antenna_ichi.Items.Add("底部");
            CMB_Base_antenna_ichi.Items.Add("位相中心");
            CMB_Base_antenna_ichi.Items.Add("タブ斜距離");
            CMB_Base_antenna_ichi.Items.Add("R130斜距離");
            CMB_Base_antenna_ichi.SelectedItem = "位相中心";
            TBX_Base_Antenna_H.Text = "0";
            // Zahyoulistvoid must fill the point list before SetRead, because setting SelectedItem
            // to a name not yet in Items selects nothing.
            Genbaread();
            Zahyoulistvoid();
            SetRead();
            this.MaximumSize = this.Size;
            this.MinimumSize = this.Size;
        }

        //----現場名読込----
        private void Genbaread()
        {
            try
            {
                file_Reader = new StreamReader(storageFolder + "\\config\\conf_genba.ini", enc);
                // Each line overwrites genbamei, so the last line is the site; a file with no
                // lines leaves it "".
                while (file_Reader.Peek() >= 0)
                {
                    genbamei = file_Reader.ReadLine();
                }
                file_Reader.Close();
                file_Reader.Dispose();
            }
            catch
            {
                // Only the message is shown; genbamei stays "" and the form still opens with its
                // defaults.
                MessageBox.Show("現場を取得できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //----座標読込----
        /// <summary>
        /// Offers the point names of data_zahyou.txt, the lines Realmonitor loads (eight fields),
        /// after a blank entry for no base point.
        /// </summary>
        private void Zahyoulistvoid()
        {
            // The blank entry is added even without a site, so "no base point" can always be
            // chosen.
            CMB_Base_sokuten.Items.Add("");
            if (genbamei == "")
            {
                return;
            }
            // A missing coordinate file falls to the empty catch and leaves only the blank entry.
            try
            {
                file_Reader = new StreamReader(storageFolder + @"work\" + genbamei + @"\data_zahyou.txt", enc);
                while (file_Reader.Peek() >= 0)
                {
                    string[] str = file_Reader.ReadLine().Split(',');
                    // Example: a line with eight fields starting P1 adds P1 once; a second P1
                    // line, or a seven-field line, is skipped.
                    if (str.Length >= 8 && !CMB_Base_sokuten.Items.Contains(str[0]))
                    {
                        CMB_Base_sokuten.Items.Add(str[0]);
                    }
                }
                file_Reader.Close();
                file_Reader.Dispose();
            }
            catch
            {
            }
        }

        //----設定読込----
        /// <summary>
        /// Shows conf_base.ini lines 7 to 12 and 16 and the auto-start flag (its last line), when
        /// the files exist.
        /// </summary>
        private void SetRead()
        {
            if (genbamei == "")
            {
                return;
            }
            try
            {
                file_Reader = new StreamReader(storageFolder + @"work\" + genbamei + @"\conf_base.ini", enc);
                // The counter is zero-based, so index 7 is the eighth line; indices 0 to 6 and 13
                // to 15 are read but ignored, matching the reserved slots the save writes.
                int int_ja2 = 0;
                while (file_Reader.Peek() >= 0)
                {
                    string stReadLine_temp2 = file_Reader.ReadLine();
                    if (int_ja2 == 7)
                    {
                        TBX_Base_jyushinki.Text = stReadLine_temp2;
                    }
                    else if (int_ja2 == 8)
                    {
                        TBX_Base_jyushinkiNo.Text = stReadLine_temp2;
                    }
                    else if (int_ja2 == 9)
                    {
                        TBX_Base_antenna.Text = stReadLine_temp2;
                    }
                    else if (int_ja2 == 10)
                    {
                        TBX_Base_antennaNo.Text = stReadLine_temp2;
                    }
                    else if (int_ja2 == 11)
                    {
                        TBX_Base_Antenna_H.Text = stReadLine_temp2;
                    }
                    else if (int_ja2 == 12)
                    {
                        CMB_Base_antenna_ichi.SelectedItem = stReadLine_temp2;
                    }
                    else if (int_ja2 == 16)
                    {
                        CMB_Base_sokuten.SelectedItem = stReadLine_temp2;
                    }
                    int_ja2 += 1;
                }
                file_Reader.Close();
                file_Reader.Dispose();
            }
            catch
            {
            }
            // The flag file is read in its own try, so a missing conf_base.ini does not stop the
            // check box loading.
            try
            {
                file_Reader = new StreamReader(storageFolder + @"work\" + genbamei + @"\conf_home_ntrip_sever_auto.ini", enc);
                while (file_Reader.Peek() >= 0)
                {
                    // Only the last line counts: exactly "1" checks the box, and any other text
                    // clears it.
                    CBX_ntrip_sever_auto.Checked = file_Reader.ReadLine() == "1";
                }
                file_Reader.Close();
                file_Reader.Dispose();
            }
            catch
            {
            }
        }

        //----保存----
        /// <summary>
        /// Writes conf_base.ini as 17 lines, `reserved` where no reader uses the line, and the
        /// auto-start flag as 1 or 0.
        /// </summary>
        private void BTN_Save_Click(object sender, EventArgs e)
        {
            if (genbamei == "")
            {
                MessageBox.Show("現場を取得できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            double antenna_H;
            // The parse only validates. The text is saved as typed, so "1.50" stays "1.50", and an
            // empty box blocks the save.
            if (!double.TryParse(TBX_Base_Antenna_H.Text, out antenna_H))
            {
                MessageBox.Show("アンテナ高は数値で入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string[] lines = new string[17];
            for (int i = 0; i < lines.Length; i++)
            {
                lines[i] = "reserved";
            }
            lines[7] = TBX_Base_jyushinki.Text;
            lines[8] = TBX_Base_jyushinkiNo.Text;
            lines[9] = TBX_Base_antenna.Text;
            lines[10] = TBX_Base_antennaNo.Text;
            lines[11] = TBX_Base_Antenna_H.Text;
            // A DropDownList box gives the selected item's text here, or "" for the blank
            // base-point entry.
            lines[12] = CMB_Base_antenna_ichi.Text;
            lines[16] = CMB_Base_sokuten.Text;
            try
            {
                StreamWriter sw = new StreamWriter(storageFolder + @"work\" + genbamei + @"\conf_base.ini", false, enc);
                // A CRLF after every line gives 17 lines, so SetRead's counter ends on the base
                // point at 16.
                sw.Write(string.Join("\r\n", lines) + "\r\n");
                sw.Close();
                // This runs only after conf_base.ini is written, so if this write fails the new
                // base settings are already saved although the error is shown.
                sw = new StreamWriter(storageFolder + @"work\" + genbamei + @"\conf_home_ntrip_sever_auto.ini", false, enc);
                sw.Write((CBX_ntrip_sever_auto.Checked ? "1" : "0") + "\r\n");
                sw.Close();
            }
            catch
            {
                MessageBox.Show("保存できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("保存しました。", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // The antenna height takes digits and a point.
        private void Suuchi_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters pass so Backspace works. Only typed keys are checked, so the
            // parse in BTN_Save_Click still decides what is accepted.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void Base_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A new Home form is shown each time this form closes.
            Home f1 = new Home();
            f1.Show();
        }
    }
}
