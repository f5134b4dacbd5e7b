/*
 * Lets the user choose how the RTK screen's output is sent and stores that choice per site. The
 * constructor fills CMB_com through Com.Comp. SetRead then takes the site name into genbamei and
 * loads that site's four saved lines into the controls. BTN_save_Click writes the controls back as
 * the same four lines, so saving depends on SetRead having found a site.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TALRENIA
{
    /// <summary>
    /// The RTK screen's output to another device: serial and/or TCP/IP, saved as the four lines of
    /// work/&lt;site&gt;/conf_com_gaibu_in.ini that Realmonitor.ListRead_com_gaibu reads.
    /// </summary>
    public partial class ComGaibu : Form
    {
        private string storageFolder = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Reading and writing both use this Shift JIS encoding, so the file comes back as it was
        /// saved.
        /// </summary>
        private Encoding enc = Encoding.GetEncoding("shift_jis");
        private string genbamei = "";

        public ComGaibu()
        {
            InitializeComponent();
            Com.Comp(CMB_com);
            // Runs after Com.Comp, so the Contains check in SetRead sees whatever items CMB_com
            // already holds.
            SetRead();
            this.MaximumSize = this.Size;
            this.MinimumSize = this.Size;
        }

        /// <summary>
        /// The site is the last line of conf_genba.ini. Lines 0 to 3 of conf_com_gaibu_in.ini are
        /// the output type (bit 0 serial, bit 1 TCP/IP), the serial entry, the address and the port.
        /// </summary>
        private void SetRead()
        {
            try
            {
                StreamReader sr = new StreamReader(storageFolder + "\\config\\conf_genba.ini", enc);
                // Each line overwrites genbamei, so only the last line counts; an empty file
                // leaves it "", and saving then refuses.
                while (sr.Peek() >= 0)
                {
                    genbamei = sr.ReadLine();
                }
                sr.Close();
                sr.Dispose();
            }
            catch
            {
                MessageBox.Show("現場を取得できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // The empty catch swallows a missing or unreadable settings file, leaving the
                // controls as the constructor set them.
                StreamReader sr = new StreamReader(storageFolder + "work\\" + genbamei + "\\conf_com_gaibu_in.ini", enc);
                int lineNo = 0;
                while (sr.Peek() >= 0)
                {
                    string line = sr.ReadLine();
                    if (lineNo == 0)
                    {
                        // "1" checks serial only, "2" TCP/IP only and "3" both; any other text,
                        // such as "0", clears both.
                        CHK_serial.Checked = (line == "1" || line == "3");
                        CHK_tcp.Checked = (line == "2" || line == "3");
                    }
                    else if (lineNo == 1 && line != "")
                    {
                        // A saved port that is not plugged in now is still shown as the choice.
                        if (!CMB_com.Items.Contains(line))
                        {
                            CMB_com.Items.Add(line);
                        }
                        CMB_com.SelectedItem = line;
                    }
                    else if (lineNo == 2)
                    {
                        TBX_adress.Text = line;
                    }
                    else if (lineNo == 3)
                    {
                        TBX_port.Text = line;
                    }
                    lineNo++;
                }
                sr.Close();
                sr.Dispose();
            }
            catch
            {
            }
        }

        private void BTN_save_Click(object sender, EventArgs e)
        {
            if (genbamei == "")
            {
                MessageBox.Show("現場を取得できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Serial adds 1 and TCP/IP adds 2: both checked gives 3, TCP/IP alone gives 2, neither
            // gives 0.
            int type = (CHK_serial.Checked ? 1 : 0) + (CHK_tcp.Checked ? 2 : 0);
            string text = type.ToString() + "\r\n";
            // The serial entry is written even when empty, which keeps the address and port as the
            // third and fourth lines.
            text += CMB_com.Text + "\r\n";
            text += TBX_adress.Text + "\r\n";
            text += TBX_port.Text + "\r\n";
            try
            {
                // false overwrites the whole file instead of appending.
                StreamWriter sw = new StreamWriter(storageFolder + "work\\" + genbamei + "\\conf_com_gaibu_in.ini", false, enc);
                sw.Write(text);
                sw.Close();
            }
            catch
            {
                MessageBox.Show("保存できませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("保存しました。", "外部出力ポート選択", MessageBoxButtons.OK, MessageBoxIcon.None);
        }
    }
}
