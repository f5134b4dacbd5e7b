using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;


namespace TALRENIA
{
    public partial class Real_set : Form
    {
        private StreamReader file_Reader;

        private string stResult;

        private string storageFolder = AppDomain.CurrentDomain.BaseDirectory;

        private string genbamei = "";

        /// <summary>
        /// Read-only settings viewer. The text is built once at construction, so changes saved
        /// later are not shown until the form is reopened.
        /// </summary>
        public Real_set()
        {
            InitializeComponent();
            SetRead();
            // Pinning both limits to the designer size keeps the window from being resized.
            MaximumSize = base.Size;
            MinimumSize = base.Size;
        }

        /// <summary>
        /// Builds one text listing from up to five files under the base directory, all decoded as
        /// Shift_JIS. A file that is missing or unreadable just adds no lines.
        /// </summary>
        private void SetRead()
        {
            string text = "";
            try
            {
                file_Reader = new StreamReader(storageFolder + "\\config\\conf_genba.ini", Encoding.GetEncoding("shift_jis"));
                stResult = string.Empty;
                // Every line is read and each one overwrites the last, so the site name ends up as
                // the last line of conf_genba.ini. An empty file leaves it as "".
                while (file_Reader.Peek() >= 0)
                {
                    genbamei = file_Reader.ReadLine();
                }
                file_Reader.Close();
                file_Reader.Dispose();
            }
            catch
            {
            }
            // The site name line is added even when it is empty, but the text box is only filled
            // inside the check below, so with no site name the box stays blank.
            text = text + "現場名・・・・　" + genbamei + "\r\n";
            // storageFolder normally ends in a separator, which is why "work\\" is joined to it
            // directly while the config path above adds its own backslash.
            if (!(genbamei == ""))
            {
                try
                {
                    file_Reader = new StreamReader(storageFolder + "work\\" + genbamei + "\\conf_setting.ini", Encoding.GetEncoding("shift_jis"));
                    stResult = string.Empty;
                    int num = 0;
                    // In conf_setting.ini a setting is identified only by its zero-based line
                    // position. Lines with no branch here (6, 7, 9, 16 to 19 and so on) are read
                    // and skipped, so inserting a line into that file shifts every label after it.
                    while (file_Reader.Peek() >= 0)
                    {
                        try
                        {
                            string text2 = file_Reader.ReadLine();
                            if (num == 0)
                            {
                                text = text + "座標系・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 1)
                            {
                                text = text + "受信機・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 2)
                            {
                                text = text + "受信機No・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 3)
                            {
                                text = text + "アンテナ・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 4)
                            {
                                text = text + "アンテナNo・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 5)
                            {
                                text = text + "デュアルアンテナモード・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 8)
                            {
                                text = text + "ジオイド・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 10)
                            {
                                text = text + "仰角・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 11)
                            {
                                text = text + "エポック（秒）・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 12)
                            {
                                text = text + "エポック（回）・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 13)
                            {
                                text = text + "最小衛星数・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 14)
                            {
                                text = text + "DOP・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 15)
                            {
                                text = text + "記録する解の種類・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 20)
                            {
                                text = text + "点検・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 21)
                            {
                                text = text + "許容差XY（cm）・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 22)
                            {
                                text = text + "許容差H（cm）・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 28)
                            {
                                text = text + "NTRIP アドレス・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 29)
                            {
                                text = text + "NTRIP ポート・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 30)
                            {
                                text = text + "NTRIP マウント・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 31)
                            {
                                text = text + "NTRIP ユーザ名・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 32)
                            {
                                text = text + "NTRIP パスワード・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 37)
                            {
                                text = text + "NMEA　GLL・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 38)
                            {
                                text = text + "NMEA　VTG・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 39)
                            {
                                text += "NMEA　GGA ・・・・ 1\r\n";
                                text += "NMEA　GSA ・・・・ 1\r\n";
                            }
                            else if (num == 40)
                            {
                                text += "NMEA　GSV ・・・・ 1\r\n";
                            }
                            else if (num == 41)
                            {
                                text = text + "NMEA　RMC・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 42)
                            {
                                text = text + "NMEA　ZDA・・・・ " + text2 + "\r\n";
                            }
                            // The counter advances for every line read, shown or not, to keep the
                            // line positions lined up with the labels.
                            num++;
                        }
                        catch
                        {
                        }
                    }
                    file_Reader.Close();
                    file_Reader.Dispose();

                    try
                    {
                        // Every line of conf_com.ini is shown under the same receiver port label.
                        file_Reader = new StreamReader(storageFolder + "work\\" + genbamei + "\\conf_com.ini", Encoding.GetEncoding("shift_jis"));
                        stResult = string.Empty;
                        while (file_Reader.Peek() >= 0)
                        {
                            string text2 = file_Reader.ReadLine();
                            text = text + "受信機接続ポート・・・・ " + text2 + "\r\n";
                        }
                    }
                    catch
                    {
                    }
                    // This close sits outside the inner try, so if the open fails it closes the
                    // stream left over from conf_setting.ini again, and the rest of the outer try
                    // is skipped.
                    file_Reader.Close();
                    file_Reader.Dispose();
                    
                    // The counter is reset so the positions in conf_com_gaibu_in.ini also start at
                    // zero.
                    num = 0;
                    try
                    {
                        file_Reader = new StreamReader(storageFolder + "work\\" + genbamei + "\\conf_com_gaibu_in.ini", Encoding.GetEncoding("shift_jis"));
                        stResult = string.Empty;
                        while (file_Reader.Peek() >= 0)
                        {
                            string text2 = file_Reader.ReadLine();
                            if (num == 0)
                            {
                                // The first line is a code from 0 to 3 holding two switches: bit 0
                                // is serial output and bit 1 is TCP/IP output, so 3 means both are
                                // on. Any other value adds no lines.
                                if (text2 == "0")
                                {
                                    text += "外部出力ポート(シリアル)・・・・ false\r\n";
                                    text += "外部出力ポート(TCP/IP)・・・・ false\r\n";
                                }
                                else if (text2 == "1")
                                {
                                    text += "外部出力ポート(シリアル)・・・・ true\r\n";
                                    text += "外部出力ポート(TCP/IP)・・・・ false\r\n";
                                }
                                else if (text2 == "2")
                                {
                                    text += "外部出力ポート(シリアル)・・・・ false\r\n";
                                    text += "外部出力ポート(TCP/IP)・・・・ true\r\n";
                                }
                                else if (text2 == "3")
                                {
                                    text += "外部出力ポート(シリアル)・・・・ true\r\n";
                                    text += "外部出力ポート(TCP/IP)・・・・ true\r\n";
                                }
                            }
                            else if (num == 1)
                            {
                                text = text + "外部出力ポート・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 2)
                            {
                                text = text + "アドレス(TCP/IP)・・・・ " + text2 + "\r\n";
                            }
                            else if (num == 3)
                            {
                                text = text + "ポート(TCP/IP)・・・・ " + text2 + "\r\n";
                            }
                            num++;
                        }
                    }
                    catch
                    {
                    }
                    file_Reader.Close();
                    file_Reader.Dispose();
                    try
                    {
                        // Each line of the coordinate list is added to the end of the listing
                        // unchanged.
                        file_Reader = new StreamReader(storageFolder + "work\\" + genbamei + "\\data_zahyou.txt", Encoding.GetEncoding("shift_jis"));
                        stResult = string.Empty;
                        while (file_Reader.Peek() >= 0)
                        {
                            try
                            {
                                text = text + file_Reader.ReadLine() + "\r\n";
                            }
                            catch
                            {
                            }
                        }
                        file_Reader.Close();
                        file_Reader.Dispose();
                    }
                    catch
                    {
                    }
                }
                catch
                {
                }
                // The listing is only shown if a site name was found, even when the later files
                // failed partway through.
                textBox1.Text = text;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
