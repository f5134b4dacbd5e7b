/*
 * Reads a site name from the config folder under the program's base directory and, when one is
 * found, builds a labelled summary of that site's settings from several files in its work
 * subfolder, then shows it in the multiline text box. The constructor runs the designer setup,
 * then SetRead, then fixes the window size. SetRead reuses the one file_Reader field for each file
 * in turn. It reads every file as Shift_JIS. Read errors are caught and dropped, so a missing or
 * unreadable file only shortens the summary, or leaves the box empty if the site name cannot be
 * read.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;


namespace TALRENIA
{
    public partial class Real_set : Form
    {
        /// <summary>
        /// Shared by every read in SetRead; each new StreamReader replaces the previous one after
        /// it has been closed.
        /// </summary>
        private StreamReader file_Reader;

        private string stResult;

        /// <summary>
        /// The per-site paths append "work\\" straight to this value, so they rely on the base
        /// directory ending with a separator.
        /// </summary>
        private string storageFolder = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Stays "" when conf_genba.ini is missing or has no lines, and that skips every per-site
        /// read and leaves the text box empty.
        /// </summary>
        private string genbamei = "";

        public Real_set()
        {
            InitializeComponent();
            // SetRead must run after InitializeComponent, because it writes into textBox1, which
            // the designer code creates.
            SetRead();
            // Setting the maximum and minimum to the same current size stops the user from
            // resizing the window.
            MaximumSize = base.Size;
            MinimumSize = base.Size;
        }

        private void SetRead()
        {
            string ret = "";
            try
            {
                file_Reader = new StreamReader(storageFolder + "\\config\\conf_genba.ini", Encoding.GetEncoding("shift_jis"));
                stResult = string.Empty;
                // Peek returns -1 at end of file, so this loop reads to the end and keeps only the
                // last line. For example, lines "A" and "B" give genbamei "B".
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
            // This header line is built even for an empty name, but it is shown only inside the
            // check below.
            ret = ret + "現場名・・・・　" + genbamei + "\r\n";
            if (!(genbamei == ""))
            {
                try
                {
                    // For a site named SiteA this opens the base directory plus
                    // "work\\SiteA\\conf_setting.ini".
                    file_Reader = new StreamReader(storageFolder + "work\\" + genbamei + "\\conf_setting.ini", Encoding.GetEncoding("shift_jis"));
                    stResult = string.Empty;
                    int countr = 0;
                    while (file_Reader.Peek() >= 0)
                    {
                        try
                        {
                            string txt = file_Reader.ReadLine();
                            if (countr == 0)
                            {
                                ret = ret + "座標系・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 1)
                            {
                                ret = ret + "受信機・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 2)
                            {
                                ret = ret + "受信機No・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 3)
                            {
                                ret = ret + "アンテナ・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 4)
                            {
                                ret = ret + "アンテナNo・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 5)
                            {
                                ret = ret + "デュアルアンテナモード・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 8)
                            {
                                ret = ret + "ジオイド・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 10)
                            {
                                ret = ret + "仰角・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 11)
                            {
                                ret = ret + "エポック（秒）・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 12)
                            {
                                ret = ret + "エポック（回）・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 13)
                            {
                                ret = ret + "最小衛星数・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 14)
                            {
                                ret = ret + "DOP・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 15)
                            {
                                ret = ret + "記録する解の種類・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 20)
                            {
                                ret = ret + "点検・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 21)
                            {
                                ret = ret + "許容差XY（cm）・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 22)
                            {
                                ret = ret + "許容差H（cm）・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 28)
                            {
                                ret = ret + "NTRIP アドレス・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 29)
                            {
                                ret = ret + "NTRIP ポート・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 30)
                            {
                                ret = ret + "NTRIP マウント・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 31)
                            {
                                ret = ret + "NTRIP ユーザ名・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 32)
                            {
                                ret = ret + "NTRIP パスワード・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 37)
                            {
                                ret = ret + "NMEA　GLL・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 38)
                            {
                                ret = ret + "NMEA　VTG・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 39)
                            {
                                ret += "NMEA　GGA ・・・・ 1\r\n";
                                ret += "NMEA　GSA ・・・・ 1\r\n";
                            }
                            else if (countr == 40)
                            {
                                ret += "NMEA　GSV ・・・・ 1\r\n";
                            }
                            else if (countr == 41)
                            {
                                ret = ret + "NMEA　RMC・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 42)
                            {
                                ret = ret + "NMEA　ZDA・・・・ " + txt + "\r\n";
                            }
                            // The counter only advances after a successful read, so each file line
                            // maps to exactly one index.
                            countr++;
                        }
                        catch
                        {
                        }
                    }
                    file_Reader.Close();
                    file_Reader.Dispose();

                    try
                    {
                        // Every line of conf_com.ini becomes its own receiver-port entry, so a
                        // file with two lines gives two entries.
                        file_Reader = new StreamReader(storageFolder + "work\\" + genbamei + "\\conf_com.ini", Encoding.GetEncoding("shift_jis"));
                        stResult = string.Empty;
                        while (file_Reader.Peek() >= 0)
                        {
                            string txt = file_Reader.ReadLine();
                            ret = ret + "受信機接続ポート・・・・ " + txt + "\r\n";
                        }
                    }
                    catch
                    {
                    }
                    // If opening conf_com.ini throws, file_Reader still holds the conf_setting.ini
                    // reader, which is already closed. Closing and disposing a StreamReader a
                    // second time does not throw.
                    file_Reader.Close();
                    file_Reader.Dispose();
                    
                    // The counter is reset so that line numbering starts again at 0 for
                    // conf_com_gaibu_in.ini.
                    countr = 0;
                    try
                    {
                        file_Reader = new StreamReader(storageFolder + "work\\" + genbamei + "\\conf_com_gaibu_in.ini", Encoding.GetEncoding("shift_jis"));
                        stResult = string.Empty;
                        while (file_Reader.Peek() >= 0)
                        {
                            string txt = file_Reader.ReadLine();
                            if (countr == 0)
                            {
                                // The first line is a code for the two external outputs: 1 turns
                                // on serial, 2 turns on TCP/IP, 3 turns on both, and 0 turns on
                                // neither. For example, "2" gives serial false and TCP/IP true.
                                // Any other value adds no lines.
                                if (txt == "0")
                                {
                                    ret += "外部出力ポート(シリアル)・・・・ false\r\n";
                                    ret += "外部出力ポート(TCP/IP)・・・・ false\r\n";
                                }
                                else if (txt == "1")
                                {
                                    ret += "外部出力ポート(シリアル)・・・・ true\r\n";
                                    ret += "外部出力ポート(TCP/IP)・・・・ false\r\n";
                                }
                                else if (txt == "2")
                                {
                                    ret += "外部出力ポート(シリアル)・・・・ false\r\n";
                                    ret += "外部出力ポート(TCP/IP)・・・・ true\r\n";
                                }
                                else if (txt == "3")
                                {
                                    ret += "外部出力ポート(シリアル)・・・・ true\r\n";
                                    ret += "外部出力ポート(TCP/IP)・・・・ true\r\n";
                                }
                            }
                            else if (countr == 1)
                            {
                                ret = ret + "外部出力ポート・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 2)
                            {
                                ret = ret + "アドレス(TCP/IP)・・・・ " + txt + "\r\n";
                            }
                            else if (countr == 3)
                            {
                                ret = ret + "ポート(TCP/IP)・・・・ " + txt + "\r\n";
                            }
                            countr++;
                        }
                    }
                    catch
                    {
                    }
                    file_Reader.Close();
                    file_Reader.Dispose();
                    try
                    {
                        // data_zahyou.txt is appended word for word, one output line per file
                        // line, after all the labelled settings.
                        file_Reader = new StreamReader(storageFolder + "work\\" + genbamei + "\\data_zahyou.txt", Encoding.GetEncoding("shift_jis"));
                        stResult = string.Empty;
                        while (file_Reader.Peek() >= 0)
                        {
                            try
                            {
                                // A failed ReadLine only drops that line from the output. Reading
                                // continues with the next Peek.
                                ret = ret + file_Reader.ReadLine() + "\r\n";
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
                // The text box is filled only when a site name was found. Whatever was collected
                // before a failure is still shown.
                textBox1.Text = ret;
            }
        }

        /// <summary>
        /// Releases the designer's component container before the base form cleanup. The file
        /// readers are closed inside SetRead, not here.
        /// </summary>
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
