using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static TALRENIA.Tests.TestSupport;

namespace TALRENIA.Tests
{
    public class DataTests
    {
        /// <summary>
        /// 観測データ表示, opened from the home menu: the RTK list from the site's .tvo records, the
        /// Static and screenshot lists, RTK観測データ集約 writing tvoall.csv, the 記簿 and 手簿 pages,
        /// one a record; closing it shows the home menu again.
        /// </summary>
        [Fact]
        public void ListsExportsAndPrintsTheRecords()
        {
            string dir = Site("data");
            Directory.CreateDirectory(dir + "RTK");
            Directory.CreateDirectory(dir + "Static");
            Directory.CreateDirectory(dir + "SCS");
            Tvo(dir, "1", "P001", "36.1", "139.9");
            Tvo(dir, "2", "P002", "36", "139.83333333333333");
            File.WriteAllBytes(dir + "Static/S0010001.DAT", new byte[1234]);
            File.WriteAllBytes(dir + "SCS/cap1.jpg", new byte[100]);

            Home home = new Home();
            home.Show();
            Control<Button>(home, "BTN_data").PerformClick();
            Data data = Application.OpenForms.OfType<Data>().Single();
            ComboBox select = Control<ComboBox>(data, "CMB_select");
            TextBox list = Control<TextBox>(data, "textBox1");
            string rtk = list.Text;
            select.SelectedIndex = 1;
            string stat = list.Text;
            select.SelectedIndex = 2;
            string scs = list.Text;
            select.SelectedIndex = 0;
            Dialogs(() =>
            {
                Control<Button>(data, "BTN_rtk_csv").PerformClick();
                WaitFor(() => File.Exists(dir + "RTK/tvoall.csv"), 3000);
            });
            string[] csv = File.ReadAllLines(dir + "RTK/tvoall.csv", Sjis);
            int kibo = Pages(data, true), kiboDone = (int)Get(data, "count_print");
            int syubo = Pages(data, false), syuboDone = (int)Get(data, "count_print");
            bool homeHidden = !home.Visible;
            data.Close();
            Home back = Application.OpenForms.OfType<Home>().FirstOrDefault(h => h != home && h.Visible);
            home.Dispose();
            if (back != null) back.Dispose();
            data.Dispose();

            Assert.Equal("ファイル名=00001A.tvo,No=1,名称=P001,session=A,DOP=0.9,衛星数=20,RMS=0.0012,緯度=36.1000000,経度=139.9000000,"
                + "楕円体高=50.123,標高=10.000,X=11096.941,Y=6002.715,名称=P001\r\n"
                + "ファイル名=00002A.tvo,No=2,名称=P002,session=A,DOP=0.9,衛星数=20,RMS=0.0012,緯度=36.0000000,経度=139.8333333,"
                + "楕円体高=50.123,標高=10.000,X=0.000,Y=0.000,名称=P002\r\n", rtk);
            Assert.StartsWith("ファイル名=S0010001.DAT,", stat);
            Assert.EndsWith(",1234\r\n", stat);
            Assert.StartsWith("ファイル名=cap1.jpg,", scs);
            Assert.EndsWith(",100\r\n", scs);
            Assert.Equal(3, csv.Length);
            Assert.StartsWith("平面直角座標系(X),平面直角座標系(Y),標高,", csv[0]);
            Assert.StartsWith("11096.9408,6002.7147,10.0000,40.1230,", csv[1]);
            Assert.Contains(",172.600,00001A.tvo,Version 8.0,1,P001,A,", csv[1]);
            Assert.Contains(",RTKFix,'REALTIME_DATA_START,2024/05/01 1:02:03.00,36.1,139.9,50.1230000000,10.1230000000,", csv[1]);
            Assert.Equal(new[] { 2, 2, 2, 2 }, new[] { kibo, kiboDone, syubo, syuboDone });
            Assert.True(homeHidden);
            Assert.NotNull(back);
        }

        /// <summary>With no records, either print button says there is nothing to print.</summary>
        [Fact]
        public void PrintingWithoutRecordsSaysSo()
        {
            string dir = Site("data");
            Directory.CreateDirectory(dir + "RTK");
            Data data = new Data();
            data.Show();
            List<string> shown = Dialogs(() => Control<Button>(data, "BTN_syubo").PerformClick());
            data.Dispose();

            Assert.Equal(new[] { "印刷できるファイルがありません。" }, shown);
        }

        /// <summary>
        /// A record whose first line is cut short prints as a blank page and the job goes on to
        /// its last record; with no current site, choosing Static shows an empty list.
        /// </summary>
        [Fact]
        public void ShortRecordAndMissingSiteKeepTheScreenWorking()
        {
            string dir = Site("data");
            Directory.CreateDirectory(dir + "RTK");
            Tvo(dir, "1", "P001", "36.1", "139.9");
            File.WriteAllText(dir + "RTK/00002A.tvo", "Version 8.0,2,P002\r\n", Sjis);
            Data data = new Data();
            int pages = Pages(data, true), printed = (int)Get(data, "count_print");
            data.Dispose();

            File.Delete(Root + "config/conf_genba.ini");
            data = new Data();
            Control<ComboBox>(data, "CMB_select").SelectedIndex = 1;
            string stat = Control<TextBox>(data, "textBox1").Text;
            data.Dispose();

            Assert.Equal(new[] { 2, 2 }, new[] { pages, printed });
            Assert.Equal("", stat);
        }

        /// <summary>
        /// Prints the form's document as its print job does (記簿 or 手簿 chosen as its buttons
        /// choose), each page onto a bitmap, until a page says there are no more; returns the pages.
        /// Mono's PrintDocument.Print and PreviewPrintController need an installed printer.
        /// </summary>
        static int Pages(Data data, bool kibo)
        {
            Set(data, "bool_type_kibo", kibo);
            Set(data, "count_print", 0);
            PrintDocument doc = (PrintDocument)Get(data, "doc");
            int pages = 0;
            bool more = true;
            while (more && pages < 10)
            {
                using (Bitmap page = new Bitmap(827, 1169))
                using (Graphics g = Graphics.FromImage(page))
                {
                    PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(100, 100, 627, 969), new Rectangle(0, 0, 827, 1169), null);
                    Call(data, "doc_PrintPage", doc, e);
                    more = e.HasMorePages;
                    pages++;
                }
            }
            return pages;
        }

        /// <summary>
        /// An RTK record as Realmonitor.Rec writes it: the header line (fields 0 to 58), the epochs
        /// between the REALTIME_DATA markers, then plane X, Y, height, geoid, rover XYZ, base XYZ,
        /// baseline DX, DY, DZ and its length, the last without a line end.
        /// </summary>
        static void Tvo(string dir, string no, string name, string lat, string lon)
        {
            string[] header =
            {
                "Version 8.0", no, name, "A", "2024/05/01 1:02:03.00", "2024/05/01 1:02:05.00", lat, lon, "50.123", "10",
                "GSIGEO2011", "0.9", "20", "8", "0", "4", "0", "4", "3", "0", "3", "0", "3", "BX316", "R001", "TRSAX3702", "A001",
                "アンテナ位相中心", "0", "1", "15", "9", "1013", "20", "50", "36.01", "139.84", "60.5", "20.5", "GSIGEO2011", "0", "",
                "NTRIP Base", "", "", "", "", "", "", "1", "5", "1E-06", "2E-06", "3E-06", "1E-07", "2E-07", "3E-07", "0.0012", "RTKFix",
            };
            string text = string.Join(",", header) + "\r\n'REALTIME_DATA_START\r\n";
            foreach (string t in new[] { "1:02:03.00", "1:02:04.00", "1:02:05.00" })
                text += "2024/05/01 " + t + "," + lat + "," + lon + ",50.1230000000,10.1230000000\r\n";
            text += "'REALTIME_DATA_END\r\n";
            double x = no == "1" ? 11096.9408 : 0, y = no == "1" ? 6002.7147 : 0;
            text += string.Join("\r\n", x.ToString("#0.0000"), y.ToString("#0.0000"), "10.0000", "40.1230", "-3957000.123", "3310000.456",
                "3737000.789", "-3957100.000", "3310100.000", "3737100.000", "99.877", "-99.544", "-99.211", "172.600");
            File.WriteAllText(dir + "RTK/" + no.PadLeft(5, '0') + "A.tvo", text, Sjis);
        }
    }
}
