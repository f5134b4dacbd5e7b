using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALRENIA
{
    /// <summary>
    /// 天空図: the last position values and the satellites of the last GSV cycle on a polar plot.
    /// Realmonitor's receive path writes the public fields; the timer shows them on the UI thread.
    /// </summary>
    public partial class Zahyouhyouji : Form
    {
        public string realgga_hour = "";
        public string realgga_kai = "";
        public string realgga_x = "";
        public string realgga_y = "";
        public string realgga_h = "";
        public string realgga_hdop = "";
        public string realgga_sat = "";
        // Indexed by satellite number: its number, SNR, elevation and azimuth (degrees) from the
        // last GSV cycle.
        public int[,] List_NMEA_GSV = new int[200, 4];
        public bool Nmea_RealToZahyou = false;
        // Indexed by satellite number: true when the satellite is used in the solution.
        public bool[] NMEA_GSA = new bool[200];

        public Zahyouhyouji()
        {
            InitializeComponent();
            Drw_skyplot();
        }

        /// <summary>
        /// Every second the values are shown again. The plot is redrawn only when Realmonitor has
        /// handed over a new GSV cycle, and the flag is then cleared.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            LBL_hour.Text = realgga_hour;
            LBL_kai.Text = realgga_kai;
            LBL_x.Text = realgga_x;
            LBL_y.Text = realgga_y;
            LBL_h.Text = realgga_h;
            LBL_hdop.Text = realgga_hdop;
            LBL_sat.Text = realgga_sat;
            if (Nmea_RealToZahyou)
            {
                Drw_skyplot();
                Nmea_RealToZahyou = false;
            }
        }

        /// <summary>
        /// North is up and azimuth runs clockwise; the centre is the zenith and the outer ring the
        /// horizon, with rings at 30° and 60° elevation. Used satellites are filled green.
        /// </summary>
        private void Drw_skyplot()
        {
            int[,] gsv = List_NMEA_GSV;
            bool[] gsa = NMEA_GSA;
            Bitmap canvas = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            Graphics g = Graphics.FromImage(canvas);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Font drawFont = new Font("MS UI Gothic", 10F, FontStyle.Bold);
            float cx = canvas.Width / 2f;
            float cy = canvas.Height / 2f;
            float r = Math.Min(cx, cy) - 24;

            g.Clear(Color.White);
            for (int elev = 0; elev < 90; elev += 30)
            {
                float rr = r * (90 - elev) / 90f;
                g.DrawEllipse(Pens.Gray, cx - rr, cy - rr, rr * 2, rr * 2);
                g.DrawString(elev + "°", drawFont, Brushes.Gray, cx + 2, cy - rr);
            }
            g.DrawLine(Pens.Gray, cx - r, cy, cx + r, cy);
            g.DrawLine(Pens.Gray, cx, cy - r, cx, cy + r);
            g.DrawString("N", drawFont, Brushes.Black, cx - 6, cy - r - 20);
            g.DrawString("S", drawFont, Brushes.Black, cx - 6, cy + r + 4);
            g.DrawString("E", drawFont, Brushes.Black, cx + r + 6, cy - 8);
            g.DrawString("W", drawFont, Brushes.Black, cx - r - 20, cy - 8);

            for (int i = 0; i < gsv.GetLength(0); i++)
            {
                if (gsv[i, 0] == 0)
                {
                    continue;
                }
                double rr = r * (90 - gsv[i, 2]) / 90.0;
                double az = gsv[i, 3] * Math.PI / 180.0;
                float x = (float)(cx + rr * Math.Sin(az));
                float y = (float)(cy - rr * Math.Cos(az));
                bool used = i < gsa.Length && gsa[i];
                g.FillEllipse(used ? Brushes.LimeGreen : Brushes.LightGray, x - 7, y - 7, 14, 14);
                g.DrawEllipse(Pens.Black, x - 7, y - 7, 14, 14);
                g.DrawString(gsv[i, 0].ToString(), drawFont, Brushes.Black, x + 8, y - 8);
            }
            g.FillEllipse(Brushes.LimeGreen, 6, canvas.Height - 20, 12, 12);
            g.DrawString("測位に使用", drawFont, Brushes.Black, 22, canvas.Height - 22);
            drawFont.Dispose();
            g.Dispose();

            Image old = pictureBox1.Image;
            pictureBox1.Image = canvas;
            if (old != null)
            {
                old.Dispose();
            }
        }
    }
}
