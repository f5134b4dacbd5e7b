using System.Windows.Forms;

namespace TALRENIA
{
    // Placeholder so that the program builds: issue 11 gives this form its behaviour.
    public partial class Mapxy : Form
    {
        public Mapxy()
        {
            this.Text = "MAP座標ファイル作成";
        }
    }
}
