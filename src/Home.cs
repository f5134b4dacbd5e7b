/*
 * Runs the home window, which switches to each of the program's other screens. The constructor
 * builds one message form and keeps a reference to its label. Every button and menu handler except
 * the folder one reuses that pair in the same order: disable this window, show the wait text,
 * repaint it, create and show the target form, then hide this window and the message. The folder
 * item instead opens the config directory in the shell.
 */
using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace TALRENIA
{
    public partial class Home : Form
    {
        public bool bool_demo = true;
        Msgbox Msg_box;
        Label Msg_box_label1;
        uint set_zahyoukei;
        /// <summary>
        /// Public array of nine fixed 18-digit strings, readable by any code that holds this Home
        /// instance.
        /// </summary>
        public string[] SN = new string[] {"100001182310000579", "100001193310000181", "100001182310000300",
            "100001182310000312", "100001182310000332", "100001182310000314",
            "100001182310000315", "010001180800000129",  "100001182310000505" };
        /// <summary>
        /// BaseDirectory normally ends with a directory separator, which is why set_folder_Click
        /// can append "config" directly.
        /// </summary>
        string storageFolder = AppDomain.CurrentDomain.BaseDirectory;
        Encoding enc = Encoding.GetEncoding("shift_jis");


        public Home()
        {
            InitializeComponent();
            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            Msg_box = new Msgbox();
            // Looks up the child control by its Name. A non-Label control would make the cast
            // throw here, and a missing one gives null, which every handler would then
            // dereference.
            Msg_box_label1 = (Label)Msg_box.Controls["label1"];
            this.LBL_ver.Text = "Ver. " + ver.ToString();
            // Setting both limits to the current outer size (the 325x604 client area plus borders)
            // makes the window fixed-size.
            this.MaximumSize = this.Size;
            this.MinimumSize = this.Size;
        }

        private void BTN_genba_Click(object sender, EventArgs e)
        {
            // Disabling comes first so a second click cannot start another switch while the next
            // form is being constructed.
            this.Enabled = false;
            Msg_box_label1.Text = "画面を切り替えます。しばらくお待ちください。";
            Msg_box.Show();
            // Update forces an immediate repaint, because the UI thread stays busy constructing
            // the next form and would not paint the new text until this handler returned.
            Msg_box_label1.Update();

            Setting frm_setting = new Setting();
            frm_setting.Show();
            // The window is hidden rather than closed, so it stays alive with Enabled still false;
            // whatever shows it again has to re-enable it.
            this.Hide();
            Msg_box.Hide();
        }

        private void BTN_zahyou_syogen_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            Msg_box_label1.Text = "画面を切り替えます。しばらくお待ちください。";
            Msg_box.Show();
            Msg_box_label1.Update();

            Zahyou frm_zahyou = new Zahyou();
            frm_zahyou.Show();
            this.Hide();
            Msg_box.Hide();
        }

        private void BTN_Real_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            Msg_box_label1.Text = "画面を切り替えます。しばらくお待ちください。";
            Msg_box.Show();
            Msg_box_label1.Update();

            Realmonitor frm_real = new Realmonitor();
            frm_real.Show();
            this.Hide();
            Msg_box.Hide();
        }

        private void BTN_data_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            Msg_box_label1.Text = "画面を切り替えます。しばらくお待ちください。";
            Msg_box.Show();
            Msg_box_label1.Update();

            Data frm_data = new Data();
            frm_data.Show();
            this.Hide();
            Msg_box.Hide();
        }

        private void BTN_kijyunkyoku_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            Msg_box_label1.Text = "画面を切り替えます。しばらくお待ちください。";
            Msg_box.Show();
            Msg_box_label1.Update();

            Base frm_base = new Base();
            frm_base.Show();
            this.Hide();
            Msg_box.Hide();
        }

        private void BTN_staticik_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            Msg_box_label1.Text = "画面を切り替えます。しばらくお待ちください。";
            Msg_box.Show();
            Msg_box_label1.Update();

            Static frm_static = new Static();
            frm_static.Show();
            this.Hide();
            Msg_box.Hide();
        }

        private void BTN_Nsever_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            Msg_box_label1.Text = "画面を切り替えます。しばらくお待ちください。";
            Msg_box.Show();
            Msg_box_label1.Update();

            Nsever frm_nsever = new Nsever();
            frm_nsever.Show();
            this.Hide();
            Msg_box.Hide();
        }

        private void set_folder_Click(object sender, EventArgs e)
        {
            // Opens the config folder under the executable's directory through the shell; nothing
            // is disabled or hidden here.
            System.Diagnostics.Process.Start(storageFolder + @"config");
        }

        private void set_license_Click(object sender, EventArgs e)
        {
            // Follows the same disable, show, repaint, switch and hide order as the button
            // handlers.
            this.Enabled = false;
            Msg_box_label1.Text = "画面を切り替えます。しばらくお待ちください。";
            Msg_box.Show();
            Msg_box_label1.Update();

            License frm_license = new License();
            frm_license.Show();
            this.Hide();
            Msg_box.Hide();
        }

        private void set_map_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            Msg_box_label1.Text = "画面を切り替えます。しばらくお待ちください。";
            Msg_box.Show();
            Msg_box_label1.Update();

            Mapxy frm_mapxy = new Mapxy();
            frm_mapxy.Show();
            // Hiding this window before the message leaves the new Mapxy form as the only visible
            // screen.
            this.Hide();
            Msg_box.Hide();
        }
    }
}
