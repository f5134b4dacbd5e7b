using System.Windows.Forms;

namespace TALRENIA
{
    // Placeholder so that the program builds: issue 4 gives this form its behaviour.
    public partial class Com : Form
    {
        public Com()
        {
            this.Text = "COMポート";
        }
    }
}
