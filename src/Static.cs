/*
 * Records raw bytes from the receiver's serial port into a .DAT file and shows a live byte count
 * and elapsed time. At construction the site name and port entry are read from two ini files, and
 * a list of file names is offered. Start opens the file, then the port. The port's reader thread
 * appends each arriving chunk under rec_lock, while a UI timer reads the byte count under the same
 * lock. Stop, a failed port open and closing the form all go through Rec_stop, which closes the
 * port before the file.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TALRENIA
{
    /// <summary>
    /// The plainest static recorder: every byte the receiver sends is appended to
    /// work/&lt;site&gt;/Static/&lt;name&gt;.DAT. Nothing is sent to the receiver.
    /// </summary>
    public partial class Static : Form
    {
        private string storageFolder = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Shift_JIS is used for reading both ini files.
        /// </summary>
        private Encoding enc = Encoding.GetEncoding("shift_jis");
        /// <summary>
        /// The site name: the last line of conf_genba.ini, or "" if that file could not be read.
        /// </summary>
        private string genbamei = "";
        /// <summary>
        /// The raw port entry from conf_com.ini; it is parsed for COMn only when recording starts.
        /// </summary>
        private string comname = "";

        // The open .DAT while recording, null otherwise. The port's reader thread writes to it
        // under rec_lock.
        private FileStream file_rec;
        private readonly object rec_lock = new object();
        /// <summary>
        /// Bytes written in the current session, reset to 0 each time a file is opened.
        /// </summary>
        private long rec_bytes;
        private DateTime rec_start;

        public Static()
        {
            InitializeComponent();
            // SetRead must run first, because ListRead_com builds its path from genbamei.
            SetRead();
            ListRead_com();
            LAB_port.Text = comname;
            Syokika();
            BTN_stop.Enabled = false;
            // Setting both limits to the current size keeps the form from being resized.
            this.MaximumSize = this.Size;
            this.MinimumSize = this.Size;
        }

        private void SetRead()
        {
            try
            {
                StreamReader sr = new StreamReader(storageFolder + "\\config\\conf_genba.ini", enc);
                // Every line is read and each overwrites the last, so only the file's final line
                // is kept.
                while (sr.Peek() >= 0)
                {
                    genbamei = sr.ReadLine();
                }
                sr.Close();
                sr.Dispose();
            }
            catch
            {
                MessageBox.Show("現場を取得できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The receiver's port is line 0 of conf_com.ini, as Realmonitor.ListRead_com reads it.
        /// </summary>
        private void ListRead_com()
        {
            // Without a site there is no folder to look in, so comname stays "" and Start will
            // reject it.
            if (genbamei == "")
            {
                return;
            }
            try
            {
                StreamReader sr = new StreamReader(storageFolder + @"work\" + genbamei + @"\conf_com.ini", enc);
                if (sr.Peek() >= 0)
                {
                    comname = sr.ReadLine();
                }
                sr.Close();
                sr.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// File names are offered as Realmonitor.Syokika builds session names: the UTC day of the
        /// year, padded to three digits, plus a letter A to N; the default is the day's "A".
        /// </summary>
        private void Syokika()
        {
            // For example, day 5 gives "005", so the list runs "005A" through "005N", 14 names.
            string string_utc = DateTime.UtcNow.DayOfYear.ToString().PadLeft(3, '0');
            for (char c = 'A'; c <= 'N'; c++)
            {
                CMB_name.Items.Add(string_utc + c);
            }
            CMB_name.Text = string_utc + "A";
        }

        private void BTN_start_Click(object sender, EventArgs e)
        {
            // The port is the COMn inside the entry's closing parentheses, as Com_setsuzoku keeps it.
            Match m = Regex.Match(comname, @"\((COM\d{1,3})\)$");
            if (!m.Success)
            {
                MessageBox.Show("コムポートが無効です。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            string name = CMB_name.Text.Trim();
            if (name == "" || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.IndexOf('\\') >= 0)
            {
                MessageBox.Show("ファイル名が無効です。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            string folder = storageFolder + @"work\" + genbamei + @"\Static";
            try
            {
                Directory.CreateDirectory(folder);
                lock (rec_lock)
                {
                    // Append mode makes a restart under the same name extend the file rather than
                    // replace it. FileShare.ReadWrite lets other programs open the file while it
                    // is being written.
                    file_rec = new FileStream(folder + @"\" + name + ".DAT", FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                    rec_bytes = 0;
                }
            }
            catch
            {
                MessageBox.Show("ファイルを開けません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The file is opened before the port so that no bytes arrive before there is a place
            // to write them.
            try
            {
                serialPort1.BaudRate = 115200;
                serialPort1.Parity = Parity.None;
                serialPort1.DataBits = 8;
                serialPort1.StopBits = StopBits.One;
                serialPort1.Handshake = Handshake.None;
                serialPort1.PortName = m.Groups[1].Value;
                serialPort1.ReadTimeout = 1000;
                serialPort1.WriteTimeout = 1000;
                serialPort1.Open();
            }
            catch
            {
                // Rec_stop closes the file just opened. Because the timer is still off, the labels
                // are left as they were.
                Rec_stop();
                MessageBox.Show("ポートエラー。コムポートを開放できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            rec_start = DateTime.Now;
            Timer_rec.Enabled = true;
            Hyouji();
            BTN_start.BackColor = Color.Yellow;
            BTN_start.Enabled = false;
            CMB_name.Enabled = false;
            BTN_stop.Enabled = true;
        }

        private void BTN_stop_Click(object sender, EventArgs e)
        {
            Rec_stop();
        }

        private void Rec_stop()
        {
            try
            {
                // Closing the port first stops further DataReceived calls before the file goes
                // away.
                serialPort1.Close();
            }
            catch
            {
            }
            lock (rec_lock)
            {
                if (file_rec != null)
                {
                    file_rec.Close();
                    // Setting the field to null makes any handler call that is already running
                    // return without writing.
                    file_rec = null;
                }
            }
            // The labels are refreshed a final time only if a recording was running. This skips
            // the refresh on a failed start and on closing an idle form.
            if (Timer_rec.Enabled)
            {
                Timer_rec.Enabled = false;
                Hyouji();
            }
            BTN_start.BackColor = SystemColors.ActiveCaption;
            BTN_start.Enabled = true;
            CMB_name.Enabled = true;
            BTN_stop.Enabled = false;
        }

        /// <summary>
        /// Runs on the port's reader thread: the bytes are written as they arrive.
        /// </summary>
        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                SerialPort p = (SerialPort)sender;
                byte[] data = new byte[p.BytesToRead];
                // Read may return fewer bytes than were counted, so only count bytes are written.
                int count = p.Read(data, 0, data.Length);
                lock (rec_lock)
                {
                    // The file can be closed by Rec_stop between the port read and this lock.
                    if (file_rec == null)
                    {
                        return;
                    }
                    file_rec.Write(data, 0, count);
                    // The file is flushed after every chunk, so the file on disk is always up to
                    // date.
                    file_rec.Flush();
                    rec_bytes += count;
                }
            }
            catch
            {
            }
        }

        private void Timer_rec_Tick(object sender, EventArgs e)
        {
            Hyouji();
        }

        private void Hyouji()
        {
            long count;
            // The value is copied under the same lock the reader thread uses to add to it.
            lock (rec_lock)
            {
                count = rec_bytes;
            }
            TimeSpan t = DateTime.Now - rec_start;
            LAB_byte.Text = count.ToString() + " byte";
            // Hours come from TotalHours, so they go past 24: 1 day 2 h 3 min 4 s shows
            // "26:03:04".
            LAB_time.Text = ((int)t.TotalHours).ToString("00") + ":" + t.ToString(@"mm\:ss");
        }

        private void Static_FormClosed(object sender, FormClosedEventArgs e)
        {
            Rec_stop();
            // Closing this form opens a new Home form.
            Home f1 = new Home();
            f1.Show();
        }
    }
}
