using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static TALRENIA.Tests.TestSupport;

namespace TALRENIA.Tests
{
    public class ZahyouTests
    {
        /// <summary>
        /// 座標入力: points typed as plane XY, as lat/lon (dd.ddd) and as dddmmss.ss, one changed and
        /// one deleted, a CSV and a SIMA file imported through the file dialog, 保存 writes
        /// data_zahyou.txt, and the screen opened again reads the points back.
        /// </summary>
        [Fact]
        public void PointsEnteredImportedSavedAndReadBack()
        {
            string dir = Site("zahyou");
            File.WriteAllText(dir + "in.csv", "C1,100.5,-200.25,12.3\r\nC2,-50,75\r\n", Sjis);
            File.WriteAllText(dir + "in.sim", "G00,01,TEST,\r\nA00,\r\nA01,1,S1,1000.000,2000.000,30.5,\r\nA99,\r\n", Sjis);
            Zahyou z = new Zahyou();
            z.Show();
            List<string> shown = Dialogs(() =>
            {
                Enter(z, "平面直角座標系", "P1", "0", "0", "10.5", "BTN_Tsuika");
                Enter(z, "緯度経度(dd.ddd)+標高", "L1", "36", "139.9", "5", "BTN_Tsuika");
                Enter(z, "緯度経度(dddmmss.ss)+標高", "D1", "360000", "1395000", "1", "BTN_Tsuika");
                Enter(z, "緯度経度(dd.ddd)+標高", "L1", "36.1", "139.9", "5", "BTN_Change");
                Control<ListBox>(z, "LBX").SelectedItem = "P1";
                Control<Button>(z, "BTN_Del").PerformClick();
                Control<ComboBox>(z, "CMB_nyuuryoku").Text = "平面直角座標系";
                PickFile(dir + "in.csv", () => Control<Button>(z, "BTN_CSV").PerformClick());
                PickFile(dir + "in.sim", () => Control<Button>(z, "BTN_SIMA").PerformClick());
                Control<Button>(z, "BTN_Save").PerformClick();
                Pump(800);
            });
            Discard(z);
            string[] saved = File.ReadAllLines(dir + "data_zahyou.txt", Sjis);
            Zahyou again = new Zahyou();
            string[] listed = Control<ListBox>(again, "LBX").Items.Cast<string>().ToArray();
            again.Dispose();

            Assert.Empty(shown);
            Assert.Equal(new[]
            {
                "L1,11096.9408,6002.7147,5.0000,36.10000000,139.90000000,360600.00000,1395400.00000",
                "D1,0.0000,0.0000,1.0000,36.00000000,139.83333333,360000.00000,1395000.00000",
                "C1,100.5000,-200.2500,12.3,36.00090581,139.83111213,360003.26092,1394952.00365",
                "C2,-50.0000,75.0000,0,35.99954934,139.83416523,355958.37761,1395002.99484",
                "S1,1000.0000,2000.0000,30.5,36.00901118,139.85551995,360032.44025,1395119.87184",
            }, saved);
            Assert.Equal(new[] { "L1", "D1", "C1", "C2", "S1" }, listed);
        }

        /// <summary>
        /// What the screen refuses: a non-numeric entry, a name already used, and in a CSV import a
        /// line out of order and a name already used. Closing it with unsaved points asks first
        /// (No saves nothing), then shows the home menu.
        /// </summary>
        [Fact]
        public void BadEntriesAndDuplicateNamesAreRefused()
        {
            string dir = Site("zahyou");
            File.WriteAllText(dir + "in.csv", "P1,1,1,1\r\nQ1,x,y\r\nQ2,5,5,5\r\n", Sjis);
            Zahyou z = new Zahyou();
            z.Show();
            List<string> shown = Dialogs(() =>
            {
                Enter(z, "平面直角座標系", "P1", "abc", "0", "1", "BTN_Tsuika");
                Enter(z, "平面直角座標系", "P1", "0", "0", "1", "BTN_Tsuika");
                Enter(z, "平面直角座標系", "P1", "5", "5", "1", "BTN_Tsuika");
                PickFile(dir + "in.csv", () => Control<Button>(z, "BTN_CSV").PerformClick());
                Pump(800);
                z.Close();
            }, DialogResult.No);
            string[] listed = Control<ListBox>(z, "LBX").Items.Cast<string>().ToArray();
            Home back = Application.OpenForms.OfType<Home>().FirstOrDefault(h => h.Visible);
            if (back != null) back.Dispose();
            Discard(z);

            Assert.Equal(new[]
            {
                "入力値が不正です。",
                "点名が既に使用されています。",
                "CSVの配列を確認してください。\r\nName,X,Y,H",
                "登録できない測点があります。\r\nP1\r\n",
                "変更が保存されていません。保存しますか？",
            }, shown);
            Assert.Equal(new[] { "P1", "Q2" }, listed);
            Assert.NotNull(back);
            Assert.False(File.Exists(dir + "data_zahyou.txt"));
        }

        /// <summary>
        /// A point typed as dddmmss.ss with whole minutes (35°30′00″) keeps them: shown again as
        /// dd.ddd it is 35.5. A point typed by name but not picked in the list can be deleted.
        /// </summary>
        [Fact]
        public void DmsPointsConvertAndTypedNamesDelete()
        {
            Site("zahyou");
            Zahyou z = new Zahyou();
            z.Show();
            List<string> shown = Dialogs(() =>
            {
                Enter(z, "緯度経度(dddmmss.ss)+標高", "D1", "353000", "1393000", "1", "BTN_Tsuika");
                Enter(z, "平面直角座標系", "P1", "0", "0", "1", "BTN_Tsuika");
                Control<TextBox>(z, "TBX_name").Text = "P1";
                Control<Button>(z, "BTN_Del").PerformClick();
                Pump(800);
                Control<ComboBox>(z, "CMB_nyuuryoku").Text = "緯度経度(dd.ddd)+標高";
                Control<ListBox>(z, "LBX").SelectedItem = "D1";
            });
            string lat = Control<TextBox>(z, "TBX_X").Text;
            string[] listed = Control<ListBox>(z, "LBX").Items.Cast<string>().ToArray();
            Set(z, "henkou_save_kakunin", false);
            Discard(z);

            Assert.Empty(shown);
            Assert.Equal("35.50000000", lat);
            Assert.Equal(new[] { "D1" }, listed);
        }

        /// <summary>A site without its settings file: the screen says so and still opens.</summary>
        [Fact]
        public void MissingSettingsFileIsReported()
        {
            File.Delete(Site("zahyou") + "conf_setting.ini");
            Zahyou z = null;
            List<string> shown = Dialogs(() => z = new Zahyou());
            z.Show();
            Discard(z);

            Assert.Equal(new[] { "設定ファイルを読み込めません。", "座標系を取得できません。" }, shown);
        }

        /// <summary>
        /// 保存 that cannot write the point list says so and keeps the points unsaved; closing then
        /// asks, and Cancel keeps the screen open with its points.
        /// </summary>
        [Fact]
        public void FailedSaveAndCancelledCloseKeepThePoints()
        {
            string dir = Site("zahyou");
            Directory.CreateDirectory(dir + "data_zahyou.txt");
            Zahyou z = new Zahyou();
            z.Show();
            List<string> shown = Dialogs(() =>
            {
                Enter(z, "平面直角座標系", "P1", "0", "0", "1", "BTN_Tsuika");
                Control<Button>(z, "BTN_Save").PerformClick();
                Pump(2000);
                z.Close();
                Pump(300);
            }, DialogResult.Cancel);
            bool open = z.Visible && !z.IsDisposed;
            bool home = Application.OpenForms.OfType<Home>().Any();
            foreach (Home h in Application.OpenForms.OfType<Home>().ToArray()) h.Dispose();
            Set(z, "henkou_save_kakunin", false);
            Discard(z);

            Assert.Equal(new[] { "座標を保存できません。", "変更が保存されていません。保存しますか？" }, shown);
            Assert.True(open);
            Assert.False(home);
        }

        /// <summary>Chooses the input mode, types a point and presses the button.</summary>
        static void Enter(Zahyou z, string mode, string name, string x, string y, string h, string button)
        {
            Control<ComboBox>(z, "CMB_nyuuryoku").Text = mode;
            Control<TextBox>(z, "TBX_name").Text = name;
            Control<TextBox>(z, "TBX_X").Text = x;
            Control<TextBox>(z, "TBX_Y").Text = y;
            Control<TextBox>(z, "TBX_H").Text = h;
            Control<Button>(z, button).PerformClick();
        }

        /// <summary>
        /// Runs the action, and when the file dialog it opens is shown, types the path into the
        /// dialog's file name box and presses its Open button, as a user does.
        /// </summary>
        static void PickFile(string path, Action open)
        {
            Timer picker = new Timer { Interval = 100 };
            picker.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.AcceptButton != null
                    && f.Controls.OfType<ComboBox>().Any(c => c.DropDownStyle == ComboBoxStyle.DropDown));
                if (dialog == null) return;
                picker.Stop();
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)dialog.AcceptButton).PerformClick();
            };
            picker.Start();
            try { open(); }
            finally { picker.Stop(); picker.Dispose(); }
        }
    }
}
