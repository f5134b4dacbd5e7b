using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TALRENIA
{
    /// <summary>
    /// Places a map image under the RTK screen's plot: the plane coordinates of the image's edges
    /// are saved as &lt;name&gt;.point beside it, in the order Realmonitor.Map_read and Base_read
    /// read them (top X, left Y, bottom X, right Y).
    /// </summary>
    public partial class Mapxy : Form
    {
        private string storageFolder = AppDomain.CurrentDomain.BaseDirectory;
        private Encoding enc = Encoding.GetEncoding("shift_jis");
        private string genbamei = "";
        private static readonly string[] image_ext = { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff" };

        public Mapxy()
        {
            InitializeComponent();
            SetRead();
            Map_read();
            this.MaximumSize = this.Size;
            this.MinimumSize = this.Size;
        }

        private void SetRead()
        {
            try
            {
                StreamReader sr = new StreamReader(storageFolder + "\\config\\conf_genba.ini", enc);
                // Only the last line of conf_genba.ini is kept as the site name.
                while (sr.Peek() >= 0)
                {
                    genbamei = sr.ReadLine();
                }
                sr.Close();
                sr.Dispose();
            }
            catch
            {
                MessageBox.Show("現場を取得できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lists the image files of the site's Map folder, creating the folder as Realmonitor does.
        /// </summary>
        private void Map_read()
        {
            CMB_map.Items.Clear();
            if (genbamei == "")
            {
                return;
            }
            string folder = storageFolder + @"work\" + genbamei + @"\Map";
            Directory.CreateDirectory(folder);
            foreach (FileInfo file in new DirectoryInfo(folder).GetFiles("*.*", SearchOption.TopDirectoryOnly))
            {
                if (Array.IndexOf(image_ext, file.Extension.ToLower()) >= 0)
                {
                    CMB_map.Items.Add(file.Name);
                }
            }
        }

        private void BTN_save_Click(object sender, EventArgs e)
        {
            if (CMB_map.SelectedItem == null)
            {
                MessageBox.Show("画像ファイルを選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Line order of the .point file: top X, left Y, bottom X, right Y.
            TextBox[] bounds = { TBX_X_top, TBX_Y_left, TBX_X_bottom, TBX_Y_right };
            string text = "";
            foreach (TextBox box in bounds)
            {
                double value;
                if (!double.TryParse(box.Text.Trim(), out value) || double.IsNaN(value) || double.IsInfinity(value))
                {
                    MessageBox.Show("座標は数値で入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    box.Focus();
                    return;
                }
                text += box.Text.Trim() + "\r\n";
            }
            string name = Path.GetFileNameWithoutExtension(CMB_map.SelectedItem.ToString());
            try
            {
                StreamWriter sw = new StreamWriter(storageFolder + @"work\" + genbamei + @"\Map\" + name + ".point", false, enc);
                sw.Write(text);
                sw.Close();
            }
            catch
            {
                MessageBox.Show("保存できませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            MessageBox.Show("保存しました。", "MAP座標ファイル作成", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        private void Mapxy_FormClosed(object sender, FormClosedEventArgs e)
        {
            Home f1 = new Home();
            f1.Show();
        }
    }
}
