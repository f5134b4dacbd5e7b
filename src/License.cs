using System.Windows.Forms;

namespace TALRENIA
{
    /// <summary>
    /// Read-only list of the program's licence: the demo flag and the receiver serial numbers in
    /// Home. It changes nothing.
    /// </summary>
    public partial class License : Form
    {
        public License()
        {
            InitializeComponent();
            // The Home form is built only to read its serial numbers and demo flag, then closed
            // and disposed at once, as Realmonitor does.
            Home frmwine = new Home();
            string[] SN_text = frmwine.SN;
            bool bool_demo = frmwine.bool_demo;
            frmwine.Close();
            frmwine.Dispose();

            // The limits as the RTK and NTRIP server screens state them.
            if (bool_demo)
            {
                TBX_demo.Text = "デモ版です。\r\n"
                    + "・受信機のライセンス確認を行いません。\r\n"
                    + "・リアルタイム観測は5分でアプリが終了します。\r\n"
                    + "・NTRIP Severは15分でアプリが終了します。\r\n"
                    + "・観測データ(.tvo)は記録されません。";
            }
            else
            {
                TBX_demo.Text = "製品版です。\r\n"
                    + "・下の番号の受信機で観測できます。";
            }
            foreach (string sn in SN_text)
            {
                LBX_SN.Items.Add(sn);
            }
            this.MaximumSize = this.Size;
            this.MinimumSize = this.Size;
        }

        private void License_FormClosed(object sender, FormClosedEventArgs e)
        {
            Home f1 = new Home();
            f1.Show();
        }
    }
}
