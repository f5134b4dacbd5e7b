using System.Windows.Forms;

namespace TALRENIA
{
    // Placeholder so that the program builds: issue 9 gives this form its behaviour.
    public partial class Static : Form
    {
        public Static()
        {
            this.Text = "スタティック（静止観測)";
        }
    }
}
