using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static TALRENIA.Tests.TestSupport;

namespace TALRENIA.Tests
{
    /// <summary>
    /// スタティック（静止観測): the Static form records the receiver stand-in (stubs/receiver.py on a
    /// pseudo-terminal linked as COM5 beside the tests) into work/&lt;site&gt;/Static/&lt;name&gt;.DAT.
    /// </summary>
    public class StaticTests
    {
        /// <summary>
        /// Home's スタティック button opens the form; 開始 records the stand-in's sentences, 停止
        /// closes the port, 観測データ表示 → Static lists the file with its size, and closing the form
        /// returns to the home menu.
        /// </summary>
        [Fact]
        public void RecordingIsListedByDataWithItsSize()
        {
            Process receiver = StartReceiver("COM5");
            string dir = Site("static_rec");
            File.WriteAllText(dir + "conf_com.ini", "Communications Port (COM5)\r\n", Sjis);
            Home home = new Home();
            home.Show();
            Control<Button>(home, "BTN_staticik").PerformClick();
            Static form = Application.OpenForms.OfType<Static>().First();
            Data data = null;
            string file = dir + "Static/001A.DAT";
            try
            {
                Control<ComboBox>(form, "CMB_name").Text = "001A";
                Control<Button>(form, "BTN_start").PerformClick();
                Assert.True(WaitFor(() => File.Exists(file) && File.ReadAllText(file).Contains("$GPGGA"), 5000));
                Control<Button>(form, "BTN_stop").PerformClick();
                long size = new FileInfo(file).Length;
                object serialPort = Get(form, "serialPort1");
                Assert.False((bool)serialPort.GetType().GetProperty("IsOpen").GetValue(serialPort));
                Assert.Equal(size + " byte", Control<Label>(form, "LAB_byte").Text);
                data = new Data();
                Control<ComboBox>(data, "CMB_select").Text = "Static";
                form.Close();

                Assert.StartsWith("ファイル名=001A.DAT,", Control<TextBox>(data, "textBox1").Text);
                Assert.EndsWith("," + size + "\r\n", Control<TextBox>(data, "textBox1").Text);
                Assert.Contains(Application.OpenForms.OfType<Home>(), h => h != home && h.Visible);
            }
            finally
            {
                foreach (Form f in Application.OpenForms.OfType<Home>().ToList()) f.Dispose();
                form.Dispose();
                if (data != null) data.Dispose();
                StopReceiver(receiver, "COM5");
            }
        }

        /// <summary>A stored entry without "(COMn)" is refused before any file or port is opened.</summary>
        [Fact]
        public void EntryWithoutComNameIsRefused()
        {
            string dir = Site("static_bad");
            File.WriteAllText(dir + "conf_com.ini", "COM5\r\n", Sjis);
            Static form = new Static();
            form.Show();
            try
            {
                List<string> shown = Dialogs(() => Control<Button>(form, "BTN_start").PerformClick());

                Assert.Equal(new[] { "コムポートが無効です。" }, shown);
                Assert.False(Directory.Exists(dir + "Static"));
            }
            finally
            {
                form.Dispose();
            }
        }
    }
}
