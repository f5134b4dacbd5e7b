using System.Windows.Forms;

namespace TALRENIA
{
    // Placeholder so that the program builds: issue 6 gives this form its behaviour.
    public partial class ComGaibu : Form
    {
        public ComGaibu()
        {
            this.Text = "外部出力ポート選択";
        }
    }
}
