/*
 * Checks the text that the Real_set form builds into textBox1 from a site's files, once opened
 * through the RTK screen's menu and once constructed directly. Each test writes port files and
 * data_zahyou.txt into the folder Site returns. It reads the text, disposes the forms, and only
 * then asserts on the whole listing or its end.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static TALRENIA.Tests.TestSupport;

namespace TALRENIA.Tests
{
    public class RealSetTests
    {
        /// <summary>
        /// One coordinate row for data_zahyou.txt; each listing ends with it verbatim.
        /// </summary>
        const string Point = "K1,1.0000,2.0000,3.0000,36.00000902,139.83335547,360000.03247,1395000.07969";

        /// <summary>
        /// 設定確認 from the RTK screen's 設定 menu lists the site, its observation settings by line,
        /// the receiver's port, the output ports and the points.
        /// </summary>
        [Fact]
        public void MenuShowsSettingsPortsAndPoints()
        {
            string dir = Site("realset");
            File.WriteAllText(dir + "conf_com.ini", "Communications Port (COM3)\r\n", Sjis);
            // The output file's lines are the switch value, the serial port entry, the TCP/IP
            // address and the port. A first line of 3 lists both switches as true.
            File.WriteAllText(dir + "conf_com_gaibu_in.ini", "3\r\nCommunications Port (COM5)\r\n127.0.0.1\r\n5000\r\n", Sjis);
            File.WriteAllText(dir + "data_zahyou.txt", Point + "\r\n", Sjis);
            Realmonitor real = Open<Realmonitor>();
            Control<ToolStripMenuItem>(real, "BTN_settei").PerformClick();
            // The menu click returns no reference to the new form, so it is looked up among the
            // open forms. If none is found, text and title stay null and the title assertion fails
            // after cleanup.
            Real_set set = Application.OpenForms.OfType<Real_set>().FirstOrDefault(f => f.Visible);
            string text = set == null ? null : Control<TextBox>(set, "textBox1").Text;
            string title = set == null ? null : set.Text;
            // The forms are disposed before any assertion, so a failure leaves no window open.
            if (set != null) set.Dispose();
            Discard(real);

            Assert.Equal("設定確認", title);
            // The trailing empty string makes the joined text end with a line break after Point.
            // The observation and NTRIP values come from site files that this test does not write.
            Assert.Equal(string.Join("\r\n",
                "現場名・・・・　realset", "座標系・・・・ 9:IX", "受信機・・・・ BX316", "受信機No・・・・ R001", "アンテナ・・・・ TRSAX3702",
                "アンテナNo・・・・ A001", "デュアルアンテナモード・・・・ なし", "ジオイド・・・・ GSIGEO2011", "仰角・・・・ 15",
                "エポック（秒）・・・・ 1", "エポック（回）・・・・ 3", "最小衛星数・・・・ 5", "DOP・・・・ 5.0", "記録する解の種類・・・・ Fixのみ",
                "点検・・・・ しない", "許容差XY（cm）・・・・ 2", "許容差H（cm）・・・・ 3", "NTRIP アドレス・・・・ 127.0.0.1",
                "NTRIP ポート・・・・ 2101", "NTRIP マウント・・・・ MOUNT", "NTRIP ユーザ名・・・・ user", "NTRIP パスワード・・・・ pass",
                "NMEA　GLL・・・・ 0", "NMEA　VTG・・・・ 0", "NMEA　GGA ・・・・ 1", "NMEA　GSA ・・・・ 1", "NMEA　GSV ・・・・ 1",
                "NMEA　RMC・・・・ 0", "NMEA　ZDA・・・・ 0", "受信機接続ポート・・・・ Communications Port (COM3)",
                "外部出力ポート(シリアル)・・・・ true", "外部出力ポート(TCP/IP)・・・・ true", "外部出力ポート・・・・ Communications Port (COM5)",
                "アドレス(TCP/IP)・・・・ 127.0.0.1", "ポート(TCP/IP)・・・・ 5000", Point, ""), text);
        }

        /// <summary>
        /// A site without the receiver's port file still lists its output ports and its points; the
        /// first line of the output file is two switches (here TCP/IP only).
        /// </summary>
        [Fact]
        public void MissingPortFileSkipsOnlyItsLine()
        {
            string dir = Site("realset");
            // An empty second line leaves the serial output entry blank, and the listing shows
            // nothing after that label.
            File.WriteAllText(dir + "conf_com_gaibu_in.ini", "2\r\n\r\n127.0.0.1\r\n5000\r\n", Sjis);
            File.WriteAllText(dir + "data_zahyou.txt", Point + "\r\n", Sjis);
            // Here the form is constructed directly, without the RTK screen; its text is already
            // filled when the constructor returns.
            Real_set set = new Real_set();
            string text = Control<TextBox>(set, "textBox1").Text;
            set.Dispose();

            // No conf_com.ini was written, so only the receiver port line is left out while the
            // lines around it remain.
            Assert.DoesNotContain("受信機接続ポート", text);
            Assert.EndsWith("NMEA　ZDA・・・・ 0\r\n外部出力ポート(シリアル)・・・・ false\r\n外部出力ポート(TCP/IP)・・・・ true\r\n"
                + "外部出力ポート・・・・ \r\nアドレス(TCP/IP)・・・・ 127.0.0.1\r\nポート(TCP/IP)・・・・ 5000\r\n" + Point + "\r\n", text);
        }
    }
}
