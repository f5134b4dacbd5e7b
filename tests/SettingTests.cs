using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static TALRENIA.Tests.TestSupport;

namespace TALRENIA.Tests
{
    public class SettingTests
    {
        /// <summary>
        /// A new site made on 現場選択・観測条件設定 becomes the current site, its 45 lines are what
        /// Realmonitor.SetRead reads into its set_ fields, and reopening the screen shows them. The
        /// site also holds the folders and the point list that the RTK screen and 観測データ表示 read,
        /// and saving again keeps its points.
        /// </summary>
        [Fact]
        public void SavedSiteIsWhatRealmonitorReads()
        {
            Site("other");
            if (Directory.Exists(Root + "work/newsite")) Directory.Delete(Root + "work/newsite", true);
            Setting setting = new Setting();
            setting.Show();
            Control<ComboBox>(setting, "CMB_genba").Text = "newsite";
            Control<ComboBox>(setting, "CMB_zahyoukei").SelectedIndex = 11;
            Control<TextBox>(setting, "TBX_epochCount").Text = "7";
            Control<TextBox>(setting, "TBX_pdop").Text = "2.5";
            Control<TextBox>(setting, "TBX_NTRIP_Mount").Text = "MNT";
            Control<CheckBox>(setting, "CBX_GSV").Checked = true;
            var shown = Dialogs(() => Control<Button>(setting, "BTN_Save").PerformClick());
            setting.Dispose();
            Data data = new Data();
            data.Show();
            shown.AddRange(Dialogs(() => Control<Button>(data, "BTN_syubo").PerformClick()));
            data.Dispose();
            Realmonitor real = null;
            shown.AddRange(Dialogs(() => real = new Realmonitor()));
            object[] read = { Get(real, "set_zahyoukei"), Get(real, "set_epochCount"), Get(real, "set_pdop"),
                Get(real, "set_NTRIP_Mount"), Get(real, "bool_CBX_GSV"), Get(real, "bool_CBX_GLL") };
            Discard(real);
            File.WriteAllText(Root + "work/newsite/data_zahyou.txt", "P1,1,2,3,35,139,35,139\r\n", Sjis);
            setting = new Setting();
            setting.Show();
            string reopened = Control<ComboBox>(setting, "CMB_genba").Text + " " + Control<ComboBox>(setting, "CMB_zahyoukei").Text
                + " " + Control<TextBox>(setting, "TBX_epochCount").Text + " " + Control<CheckBox>(setting, "CBX_GSV").Checked;
            shown.AddRange(Dialogs(() => Control<Button>(setting, "BTN_Save").PerformClick()));
            setting.Dispose();

            // A new site holds what the other screens read: no file or folder is reported missing.
            Assert.Equal(new[] { "保存しました。", "印刷できるファイルがありません。", "デモ版のため5分でアプリが終了します", "保存しました。" }, shown);
            Assert.Equal("P1,1,2,3,35,139,35,139\r\n", File.ReadAllText(Root + "work/newsite/data_zahyou.txt", Sjis));
            Assert.Equal("newsite", File.ReadAllText(Root + "config/conf_genba.ini", Sjis).Trim());
            string[] lines = File.ReadAllLines(Root + "work/newsite/conf_setting.ini", Sjis);
            Assert.Equal(45, lines.Length);
            Assert.Equal("reserved", lines[6]);
            Assert.Equal(new object[] { 12u, 7u, 2.5, "MNT", "1", "0" }, read);
            Assert.Equal("newsite 12:XII 7 True", reopened);
        }

        /// <summary>An empty site name saves nothing.</summary>
        [Fact]
        public void EmptySiteNameIsNotSaved()
        {
            Site("kept");
            Setting setting = new Setting();
            setting.Show();
            Control<ComboBox>(setting, "CMB_genba").Text = "  ";
            var shown = Dialogs(() => Control<Button>(setting, "BTN_Save").PerformClick());
            setting.Dispose();

            Assert.Equal(new[] { "現場名を入力してください。" }, shown);
            Assert.Equal("kept", File.ReadAllText(Root + "config/conf_genba.ini", Sjis).Trim());
        }
    }
}
