using System.Drawing;
using System.Windows.Forms;

namespace TALRENIA
{
    /// <summary>
    /// The wait box every screen shows while it switches or saves. Callers look the label up as
    /// Controls["label1"], set its Text, then Show, Update and Hide.
    /// </summary>
    public class Msgbox : Form
    {
        public Msgbox()
        {
            Label label1 = new Label();
            label1.Name = "label1";
            label1.Font = new Font("MS UI Gothic", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            label1.Location = new Point(20, 30);
            label1.Size = new Size(520, 30);
            this.Controls.Add(label1);
            this.ClientSize = new Size(560, 90);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.TopMost = true;
        }
    }
}
