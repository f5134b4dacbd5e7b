/*
 * Checks that the base-station form's save button writes settings that other parts of the program
 * read back. Each test fills the form's controls by name and clicks save inside Dialogs, so the
 * message boxes are collected. It then disposes the form, and only after that opens the reader:
 * Realmonitor through Open in the first test, Program.Main through RunMain in the second.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static TALRENIA.Tests.TestSupport;

namespace TALRENIA.Tests
{
    public class BaseTests
    {
        /// <summary>
        /// What 基 準 局 設 定 saves is what Realmonitor.SetRead reads into set_Base_*; the file
        /// has 17 lines, `reserved` where no reader uses the line.
        /// </summary>
        [Fact]
        public void SavedBaseIsWhatRealmonitorReads()
        {
            string dir = Site("base");
            // Point K1 must be in the site's coordinate file before Base is built; otherwise
            // selecting it in CMB_Base_sokuten below has no item to match and the sokuten check
            // fails.
            File.WriteAllText(dir + "data_zahyou.txt", "K1,1,2,3,35,139,350000,1390000\r\n", Sjis);
            Base form = new Base();
            form.Show();
            Control<TextBox>(form, "TBX_Base_jyushinki").Text = "BX316";
            Control<TextBox>(form, "TBX_Base_jyushinkiNo").Text = "R9";
            Control<TextBox>(form, "TBX_Base_antenna").Text = "TRSAX3702";
            Control<TextBox>(form, "TBX_Base_antennaNo").Text = "A9";
            Control<TextBox>(form, "TBX_Base_Antenna_H").Text = "1.5";
            Control<ComboBox>(form, "CMB_Base_antenna_ichi").SelectedItem = "タブ斜距離";
            Control<ComboBox>(form, "CMB_Base_sokuten").SelectedItem = "K1";
            var shown = Dialogs(() => Control<Button>(form, "BTN_Save").PerformClick());
            form.Dispose();
            Realmonitor real = Open<Realmonitor>();
            // Get reads each private field by name, in the same order as the expected array
            // further down.
            string[] read = new[] { "set_Base_jyushinki", "set_Base_jyushinkiNo", "set_Base_antenna", "set_Base_antennaNo",
                "set_Base_Antenna_H", "set_Base_antenna_ichi", "set_Base_sokuten" }.Select(f => (string)Get(real, f)).ToArray();
            Discard(real);

            Assert.Equal(new[] { "保存しました。" }, shown);
            string[] lines = File.ReadAllLines(dir + "conf_base.ini", Sjis);
            Assert.Equal(17, lines.Length);
            Assert.Equal("reserved", lines[0]);
            Assert.Equal(new[] { "BX316", "R9", "TRSAX3702", "A9", "1.5", "タブ斜距離", "K1" }, read);
            // The auto-start box was never touched, so saving writes 0 to its flag file, the same
            // value the home-menu test writes to start on Home.
            Assert.Equal("0", File.ReadAllText(dir + "conf_home_ntrip_sever_auto.ini", Sjis).Trim());
        }

        /// <summary>
        /// With the auto-start box saved checked, Program.Main opens the NTRIP server screen
        /// instead of the home menu.
        /// </summary>
        [Fact]
        public void AutoStartOpensNtripServer()
        {
            Site("auto");
            Base form = new Base();
            form.Show();
            Control<CheckBox>(form, "CBX_ntrip_sever_auto").Checked = true;
            Dialogs(() => Control<Button>(form, "BTN_Save").PerformClick());
            form.Dispose();
            Form started = RunMain(f => { });

            Assert.IsType<Nsever>(started);
            Assert.Equal("NTRIP Sever", started.Text);
        }
    }
}
