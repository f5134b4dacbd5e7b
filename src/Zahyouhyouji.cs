using System.Windows.Forms;

namespace TALRENIA
{
    // Placeholder so that the program builds: issue 3 gives this form its behaviour.
    public partial class Zahyouhyouji : Form
    {
        public string realgga_hour = "";
        public string realgga_kai = "";
        public string realgga_x = "";
        public string realgga_y = "";
        public string realgga_h = "";
        public string realgga_hdop = "";
        public string realgga_sat = "";
        public int[,] List_NMEA_GSV = new int[200, 4];
        public bool Nmea_RealToZahyou = false;
        public bool[] NMEA_GSA = new bool[200];

        public Zahyouhyouji()
        {
            this.Text = "天空図";
        }
    }
}
