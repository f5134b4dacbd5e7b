using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static TALRENIA.Tests.TestSupport;

namespace TALRENIA.Tests
{
    public class HomeTests
    {
        /// <summary>
        /// The start: with no auto-start flag Program.Main runs the home menu, and its 座標入力
        /// button opens the coordinate screen and hides the menu.
        /// </summary>
        [Fact]
        public void StartOpensHomeWhoseButtonOpensItsScreen()
        {
            string dir = Site("home");
            File.WriteAllText(dir + "conf_home_ntrip_sever_auto.ini", "0\r\n", Sjis);
            Form zahyou = null;
            bool homeVisibleAfter = true;
            Form home = RunMain(started =>
            {
                Control<Button>(started, "BTN_zahyou_syogen").PerformClick();
                zahyou = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is Zahyou);
                homeVisibleAfter = started.Visible;
            });

            Assert.IsType<Home>(home);
            Assert.Equal("ホーム", home.Text);
            Assert.NotNull(zahyou);
            Assert.False(homeVisibleAfter);
        }
    }
}
