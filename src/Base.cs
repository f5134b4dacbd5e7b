using System.Windows.Forms;

namespace TALRENIA
{
    // Placeholder so that the program builds: issue 8 gives this form its behaviour.
    public partial class Base : Form
    {
        public Base()
        {
            this.Text = "基 準 局 設 定";
        }
    }
}
