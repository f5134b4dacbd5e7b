using System.Windows.Forms;

namespace TALRENIA
{
    // Placeholder so that the program builds: issue 10 gives this form its behaviour.
    public partial class License : Form
    {
        public License()
        {
            this.Text = "License";
        }
    }
}
