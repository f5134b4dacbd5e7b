using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static TALRENIA.Tests.TestSupport;

namespace TALRENIA.Tests
{
    /// <summary>MAP座標ファイル作成: the Mapxy form saves an image's bounds as &lt;name&gt;.point beside it.</summary>
    public class MapxyTests
    {
        static Mapxy OpenWithImage(string site, params string[] bounds)
        {
            string dir = Site(site);
            File.WriteAllText(dir + "data_zahyou.txt", "", Sjis);
            Directory.CreateDirectory(dir + "Map");
            using (Bitmap image = new Bitmap(40, 30)) image.Save(dir + "Map/site.png", ImageFormat.Png);
            Home home = new Home();
            home.Show();
            Control<ToolStripMenuItem>(home, "set_map").PerformClick();
            home.Dispose();
            Mapxy form = Application.OpenForms.OfType<Mapxy>().First();
            Control<ComboBox>(form, "CMB_map").SelectedItem = "site.png";
            string[] boxes = { "TBX_X_top", "TBX_Y_left", "TBX_X_bottom", "TBX_Y_right" };
            for (int i = 0; i < 4; i++) Control<TextBox>(form, boxes[i]).Text = bounds[i];
            return form;
        }

        /// <summary>
        /// Bounds saved through 設定 → MAP座標ファイル作成 make the RTK screen offer the image in its
        /// map list and draw it when chosen.
        /// </summary>
        [Fact]
        public void SavedBoundsMakeTheRtkScreenOfferTheImage()
        {
            Mapxy form = OpenWithImage("mapxy_save", "-29850", "-10200", "-30150", "-9800");
            Realmonitor real = null;
            try
            {
                List<string> shown = Dialogs(() => Control<Button>(form, "BTN_save").PerformClick());
                Dialogs(() => real = new Realmonitor());

                Assert.Equal(new[] { "保存しました。" }, shown);
                Assert.Equal(new object[] { "", "site.png" }, Control<ComboBox>(real, "CMB_map").Items.Cast<object>());
                // Base_read draws the chosen map on every other tick.
                Control<ComboBox>(real, "CMB_map").SelectedItem = "site.png";
                Call(real, "Base_read", null, EventArgs.Empty);
                Call(real, "Base_read", null, EventArgs.Empty);
                Assert.NotNull(Control<PictureBox>(real, "pictureBox1").Image);
            }
            finally
            {
                if (real != null) Discard(real);
                form.Dispose();
            }
        }

        /// <summary>A bound that is not a number is refused and no .point file is written.</summary>
        [Fact]
        public void BoundThatIsNotANumberIsNotSaved()
        {
            Mapxy form = OpenWithImage("mapxy_bad", "-29850", "-10200", "abc", "-9800");
            try
            {
                List<string> shown = Dialogs(() => Control<Button>(form, "BTN_save").PerformClick());

                Assert.Equal(new[] { "座標は数値で入力してください。" }, shown);
                Assert.False(File.Exists(Root + "work/mapxy_bad/Map/site.point"));
            }
            finally
            {
                form.Dispose();
            }
        }
    }
}
