using System.Linq;
using System.Windows.Forms;
using Xunit;
using static TALRENIA.Tests.TestSupport;

namespace TALRENIA.Tests
{
    public class LicenseTests
    {
        /// <summary>
        /// 設定 → ライセンス一覧 opens License, which lists each serial number of Home.SN and the
        /// demo state with its limits; closing it shows a new home menu.
        /// </summary>
        [Fact]
        public void ListsSerialNumbersAndDemoState()
        {
            Home home = new Home();
            home.Show();
            Control<ToolStripMenuItem>(home, "set_license").PerformClick();
            License form = Application.OpenForms.OfType<License>().Single();
            string[] listed = Control<ListBox>(form, "LBX_SN").Items.Cast<string>().ToArray();
            string state = Control<TextBox>(form, "TBX_demo").Text;
            form.Close();
            Home[] shown = Application.OpenForms.OfType<Home>().Where(h => h.Visible).ToArray();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();

            Assert.Equal(home.SN, listed);
            Assert.True(home.bool_demo);
            Assert.StartsWith("デモ版です。", state);
            Assert.Contains("5分", state);
            Assert.Contains("15分", state);
            Assert.Single(shown);
            Assert.NotSame(home, shown[0]);
        }
    }
}
