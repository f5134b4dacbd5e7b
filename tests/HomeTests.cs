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
            Form home = null, zahyou = null;
            bool homeVisibleAfter = true;
            Timer driver = new Timer { Interval = 200 };
            driver.Tick += (s, e) =>
            {
                home = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is Home);
                if (home == null || !home.Visible) return;
                driver.Stop();
                Dialogs(() => Control<Button>(home, "BTN_zahyou_syogen").PerformClick());
                zahyou = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is Zahyou);
                homeVisibleAfter = home.Visible;
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                Application.ExitThread();
            };
            driver.Start();
            typeof(Home).Assembly.GetType("TALRENIA.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);

            Assert.NotNull(home);
            Assert.Equal("ホーム", home.Text);
            Assert.NotNull(zahyou);
            Assert.False(homeVisibleAfter);
        }
    }
}
