/*
 * Lets the user choose the receiver's port for the current site and save it. The constructor reads
 * the site name and shows a wait message while Comp fills the list from WMI and the serial-port
 * names. ListRead_com then selects the saved entry; it must come after Comp because a saved port
 * can only be selected once the list holds it. Comp is static and fills whichever ComboBox it is
 * given.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Text;
using System.Windows.Forms;

namespace TALRENIA
{
    /// <summary>
    /// The receiver's port for the current site. The chosen entry is saved as line 0 of
    /// work\&lt;site&gt;\conf_com.ini, which Realmonitor.ListRead_com reads when it connects.
    /// </summary>
    public partial class Com : Form
    {
        String storageFolder = AppDomain.CurrentDomain.BaseDirectory;
        String genbamei = "";
        Msgbox Msg_box;
        Label Msg_box_label1;

        public Com()
        {
            InitializeComponent();
            // One Msgbox serves both the search and the save messages; the cast expects its
            // top-level control named label1 to be a Label.
            Msg_box = new Msgbox();
            Msg_box_label1 = (Label)Msg_box.Controls["label1"];

            Genbaread();
            Msg_box_label1.Text = "ポートを検索しています。";
            // Update paints the message before Comp blocks the UI thread with its WMI query, and
            // Hide removes it once the list is filled.
            Msg_box.Show();
            Msg_box_label1.Update();
            Comp(CMB_com);
            Msg_box.Hide();
            ListRead_com();

            //ウィンドウサイズ固定
            this.MaximumSize = this.Size;
            this.MinimumSize = this.Size;
        }

        //----現場名読込----
        private void Genbaread()
        {
            try
            {
                // The last line of conf_genba.ini is the current site.
                StreamReader file_Reader = new StreamReader(storageFolder + "\\config\\conf_genba.ini", Encoding.GetEncoding("shift_jis"));
                // As in Base, a file with no lines leaves genbamei "", so ListRead_com skips and
                // saving is refused.
                while (file_Reader.Peek() >= 0)
                {
                    genbamei = file_Reader.ReadLine();
                }
                file_Reader.Close();
            }
            catch
            {
                MessageBox.Show("現場を取得できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lists ports as Nsever.Comp does: the WMI Win32_SerialPort captions first, then each
        /// SerialPort.GetPortNames name not already in one of them, as "Serial Port (NAME)".
        /// ComGaibu lists its ports the same way.
        /// </summary>
        internal static void Comp(ComboBox CMB_com)
        {
            string captions = "";
            CMB_com.Items.Clear();
            foreach (ManagementBaseObject managementBaseObject in new ManagementClass("Win32_SerialPort").GetInstances())
            {
                ManagementObject managementObject = (ManagementObject)managementBaseObject;
                CMB_com.Items.Add(managementObject.GetPropertyValue("Caption"));
                // The captions are joined into one string only for the substring test below.
                captions += managementObject.GetPropertyValue("Caption");
            }
            foreach (string name in SerialPort.GetPortNames())
            {
                // Example: a WMI caption ending in (COM1) keeps COM1 from being added again, while
                // a COM5 with no WMI entry becomes Serial Port (COM5).
                if (captions.IndexOf("(" + name + ")") == -1)
                {
                    CMB_com.Items.Add("Serial Port (" + name + ")");
                }
            }
        }

        //----現在のポート読込----
        private void ListRead_com()
        {
            if (genbamei == "")
            {
                return;
            }
            try
            {
                // Only line 0 is used, as Realmonitor.ListRead_com reads it.
                StreamReader file_Reader = new StreamReader(storageFolder + @"work\" + genbamei + @"\conf_com.ini", Encoding.GetEncoding("shift_jis"));
                string s = file_Reader.ReadLine();
                file_Reader.Close();
                // ReadLine gives null for an empty file, leaving the label blank and nothing
                // selected.
                if (s == null)
                {
                    return;
                }
                // The label shows the saved entry even when that port is no longer listed; only a
                // listed match is selected.
                LAB_genzai.Text = s;
                int index = CMB_com.Items.IndexOf(s);
                if (index >= 0)
                {
                    CMB_com.SelectedIndex = index;
                }
            }
            catch
            {
            }
        }

        private void BTN_save_Click(object sender, EventArgs e)
        {
            if (genbamei == "")
            {
                MessageBox.Show("現場を取得できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Text stays "" until an item is chosen, because the box is a DropDownList.
            if (CMB_com.Text == "")
            {
                MessageBox.Show("コムポートを選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                StreamWriter file_Writer = new StreamWriter(storageFolder + @"work\" + genbamei + @"\conf_com.ini", false, Encoding.GetEncoding("shift_jis"));
                file_Writer.Write(CMB_com.Text + "\r\n");
                file_Writer.Close();
            }
            catch
            {
                MessageBox.Show("保存できませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            LAB_genzai.Text = CMB_com.Text;
            // The message is painted once and hidden at once, and then the form closes.
            Msg_box_label1.Text = "保存しました。";
            Msg_box.Show();
            Msg_box_label1.Update();
            Msg_box.Hide();
            this.Close();
        }
    }
}
