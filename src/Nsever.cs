/*
 * Relays a byte stream from a serial port or a TCP source to an NTRIP caster, with a settings
 * window for both ends. At construction it reads the site name and the caster and input settings
 * from ini files into the controls, and connects straight away if the auto flag file asks for it.
 * Connecting opens a socket to the caster, sends a SOURCE request and looks for "ICY 200 OK" in
 * the reply. It then starts either the serial DataReceived handler or a 100 ms polling timer, and
 * each of these forwards every chunk it reads to the caster socket. A Yellow connect button marks
 * the connected state, and a one-second timer shows send_count, which both forwarders update.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;


namespace TALRENIA
{
	public class Nsever : Form
	{
		public Nsever()
		{
			this.InitializeComponent();
			// A Home instance is built only to read its bool_demo value, then closed and disposed
			// at once.
			Home home = new Home();
			this.bool_demo = home.bool_demo;
			home.Close();
			home.Dispose();
			this.Msg_box = new Msgbox();
			this.Msg_box_label1 = (Label)this.Msg_box.Controls["label1"];
			// SetRead fills the controls and sets NTRIP_SEVER_AUTO, so it must run before the
			// auto-connect check below.
			this.SetRead();
			this.Timer = new Timer();
			this.Timer.Interval = 1000;
			// Every second Nyuuryokukakunin resets non-numeric ports, checks the link state and
			// refreshes the byte counter in the message box.
			this.Timer.Tick += this.Nyuuryokukakunin;
			this.Timer.Enabled = true;
			if (this.NTRIP_SEVER_AUTO)
			{
				// The form stays disabled while the automatic connection runs. Setuzokutyuu or
				// Setuzoku_out enables it again.
				base.Enabled = false;
				this.bool_serial_In = false;
				this.bool_tcp_In = false;
				this.send_count = 0U;
				this.TCP();
			}
			// Setting both limits to the current size stops the user from resizing the window.
			base.MaximumSize = base.Size;
			base.MinimumSize = base.Size;
			if (this.bool_demo)
			{
				MessageBox.Show("デモ版のため15分でアプリが終了します", "デモ版", MessageBoxButtons.OK, MessageBoxIcon.None);
				this.Timer_Demo = new Timer();
				// 900000 ms is 15 minutes; Demo then closes the form, which runs Nsever_FormClosed
				// and its disconnect.
				this.Timer_Demo.Interval = 900000;
				this.Timer_Demo.Tick += this.Demo;
				this.Timer_Demo.Enabled = true;
			}
		}
		private void Demo(object o, EventArgs e)
		{
			base.Close();
		}
		/// <summary>
		/// If the site file cannot be read, an error shows and the method returns before any
		/// per-site file is opened. Any exception in the second block is swallowed, leaving the
		/// controls filled as far as reading got.
		/// </summary>
		private void SetRead()
		{
			try
			{
				this.file_Reader = new StreamReader(this.storageFolder + "\\config\\conf_genba.ini", this.enc);
				while (this.file_Reader.Peek() >= 0)
				{
					// Only the last line of conf_genba.ini is kept as the site name.
					this.genbamei = this.file_Reader.ReadLine();
				}
				this.file_Reader.Close();
			}
			catch
			{
				MessageBox.Show("現場を取得できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			try
			{
				this.file_Reader = new StreamReader(this.storageFolder + "work\\" + this.genbamei + "\\conf_ntrip_sever.ini", this.enc);
				int lineNo = 0;
				while (this.file_Reader.Peek() >= 0)
				{
					string line = this.file_Reader.ReadLine();
					if (lineNo == 0)
					{
						this.TBX_NTRIP_URL.Text = line;
					}
					else if (lineNo == 1)
					{
						this.TBX_NTRIP_Port.Text = line;
					}
					else if (lineNo == 2)
					{
						this.TBX_NTRIP_Mount.Text = line;
					}
					else if (lineNo == 3)
					{
						this.TBX_NTRIP_Pass.Text = line;
					}
					else if (lineNo == 4)
					{
						this.TBX_NTRIP_String.Text = line;
					}
					else if (lineNo == 8)
					{
						// Any value other than "1", including an empty line, selects TCP input.
						if (line == "1")
						{
							this.RDB_serial.Checked = true;
							this.RDB_tcp.Checked = false;
						}
						else
						{
							this.RDB_serial.Checked = false;
							this.RDB_tcp.Checked = true;
						}
					}
					else if (lineNo == 9)
					{
						// The saved port text is added as a list item so the combo shows it before
						// any port search.
						this.CMB_com.Items.Add(line);
						this.CMB_com.Text = line;
					}
					else if (lineNo == 10)
					{
						this.TBX_adress.Text = line;
					}
					else if (lineNo == 11)
					{
						this.TBX_port.Text = line;
					}
					lineNo++;
				}
				this.file_Reader.Close();
				this.file_Reader.Dispose();
				// Only the last line of this file decides NTRIP_SEVER_AUTO; "1" turns it on and
				// anything else turns it off.
				this.file_Reader = new StreamReader(this.storageFolder + "work\\" + this.genbamei + "\\conf_home_ntrip_sever_auto.ini", this.enc);
				while (this.file_Reader.Peek() >= 0)
				{
					if (this.file_Reader.ReadLine() == "1")
					{
						this.NTRIP_SEVER_AUTO = true;
					}
					else
					{
						this.NTRIP_SEVER_AUTO = false;
					}
				}
				this.file_Reader.Close();
				this.file_Reader.Dispose();
			}
			catch
			{
			}
		}
		/// <summary>
		/// When the button shows connected but neither input flag is set, it stops the TCP polling
		/// timer and disconnects, ignoring errors from each step. The label then shows send_count,
		/// which reads 9999 after a failed send.
		/// </summary>
		private void Nyuuryokukakunin(object o, EventArgs e)
		{
			// Example: an empty or "abc" port text becomes "5000" within one tick.
			if (!double.TryParse(this.TBX_NTRIP_Port.Text, out _))
			{
				this.TBX_NTRIP_Port.Text = "5000";
			}
			if (!double.TryParse(this.TBX_port.Text, out _))
			{
				this.TBX_port.Text = "5000";
			}
			if (!this.bool_serial_In && !this.bool_tcp_In && this.BTN_setsuzoku.BackColor == Color.Yellow)
			{
				try
				{
					// Timer_tcp_in stays null until TCP_DataIn succeeds; the catch absorbs the
					// exception that follows in that case.
					this.Timer_tcp_in.Enabled = false;
				}
				catch
				{
				}
				try
				{
					this.Setuzoku_out();
				}
				catch
				{
				}
			}
			this.Msg_box_label1.Text = "送信中 " + this.send_count;
			this.Msg_box_label1.Update();
		}
		/// <summary>
		/// Stops the one-second check, closes every connection and opens a new Home form in place
		/// of this one.
		/// </summary>
		private void Nsever_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.Timer.Enabled = false;
			this.Setuzoku_out();
			Home home = new Home();
			home.Show();
			this.Msg_box.Hide();
			base.Hide();
		}
		/// <summary>
		/// Hides rather than closes, so any open connection and its timers keep running while Home
		/// is shown.
		/// </summary>
		private void BTN_home_Click(object sender, EventArgs e)
		{
			Home home = new Home();
			home.Show();
			this.Msg_box.Hide();
			base.Hide();
		}
		private void BTN_com_Click(object sender, EventArgs e)
		{
			base.Enabled = false;
			this.Comp();
			base.Enabled = true;
		}
		/// <summary>
		/// Lists serial ports by their WMI Win32_SerialPort captions, which are also joined into
		/// one string for the duplicate check. Switching to DropDownList then stops free-text entry
		/// after a search.
		/// </summary>
		private void Comp()
		{
			this.Msg_box_label1.Text = "ポートを検索しています。";
			this.Msg_box.Show();
			this.Msg_box_label1.Update();
			string captions = "";
			this.CMB_com.Items.Clear();
			foreach (ManagementBaseObject managementBaseObject in new ManagementClass("Win32_SerialPort").GetInstances())
			{
				ManagementObject managementObject = (ManagementObject)managementBaseObject;
				this.CMB_com.Items.Add(managementObject.GetPropertyValue("Caption"));
				captions += managementObject.GetPropertyValue("Caption");
			}
			foreach (string name in SerialPort.GetPortNames())
			{
				// Example: with a caption ending "(COM3)", COM3 from GetPortNames is skipped,
				// while a COM1 with no caption is added as "Serial Port (COM1)". Com_setsuzoku
				// depends on this "(name)" ending.
				if (captions.IndexOf("(" + name + ")") == -1)
				{
					this.CMB_com.Items.Add("Serial Port (" + name + ")");
				}
			}
			this.CMB_com.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Msg_box.Hide();
		}
		private void BTN_save_Click(object sender, EventArgs e)
		{
			base.Enabled = false;
			this.Msg_box_label1.Text = "保存しました。";
			this.Msg_box.Show();
			this.Msg_box_label1.Update();
			// SaveSet is async void and is not awaited. If its first write attempt fails, the
			// retries go on after the message box hides.
			this.SaveSet();
			this.Msg_box.Hide();
			base.Enabled = true;
		}
		private async void SaveSet()
		{
			// Writes twelve lines in the order SetRead reads them: five caster fields, three
			// "reserved" lines, "1" for serial or "0" for TCP, then the combo text, TCP address
			// and TCP port. The last line has no trailing CRLF.
			string txt = "";
			txt += this.TBX_NTRIP_URL.Text;
			txt += "\r\n";
			txt += this.TBX_NTRIP_Port.Text;
			txt += "\r\n";
			txt += this.TBX_NTRIP_Mount.Text;
			txt += "\r\n";
			txt += this.TBX_NTRIP_Pass.Text;
			txt += "\r\n";
			txt += this.TBX_NTRIP_String.Text;
			txt += "\r\n";
			txt += "reserved";
			txt += "\r\n";
			txt += "reserved";
			txt += "\r\n";
			txt += "reserved";
			txt += "\r\n";
			if (this.RDB_serial.Checked)
			{
				txt += "1";
				txt += "\r\n";
			}
			else
			{
				txt += "0";
				txt += "\r\n";
			}
			txt += this.CMB_com.Text;
			txt += "\r\n";
			txt += this.TBX_adress.Text;
			txt += "\r\n";
			txt += this.TBX_port.Text;
			await this.TxtSave(txt, this.storageFolder + "work\\" + this.genbamei + "\\conf_ntrip_sever.ini", false);
		}
		/// <summary>
		/// Makes up to five attempts, 200 ms apart, and the first success breaks out; if all five
		/// fail, nothing is reported. When uwagaki is false the StreamWriter replaces the file
		/// instead of appending.
		/// </summary>
		private async Task TxtSave(string txt, string fname, bool uwagaki)
		{
			for (int i = 1; i <= 5; i++)
			{
				try
				{
					StreamWriter streamWriter = new StreamWriter(fname, uwagaki, this.enc);
					streamWriter.Write(txt);
					streamWriter.Close();
					break;
				}
				catch
				{
				}
				await Task.Delay(200);
			}
		}
		private void BTN_adress_Click(object sender, EventArgs e)
		{
			base.Enabled = false;
			this.Ip();
			base.Enabled = true;
		}
		/// <summary>
		/// Each host address overwrites the box in turn, so the last one DNS returns remains, with
		/// no filter on address family.
		/// </summary>
		private void Ip()
		{
			string hostName = Dns.GetHostName();
			foreach (IPAddress ipaddress in Dns.GetHostAddresses(hostName))
			{
				this.TBX_adress.Text = ipaddress.ToString();
			}
		}
		/// <summary>
		/// Works as a toggle: a Yellow button means connected, so a click disconnects. Otherwise
		/// the required fields are checked in order and the first empty one aborts with a message.
		/// Only the fields for the selected input type are checked.
		/// </summary>
		private void BTN_setsuzoku_Click(object sender, EventArgs e)
		{
			base.Enabled = false;
			this.bool_serial_In = false;
			this.bool_tcp_In = false;
			this.send_count = 0U;
			if (this.BTN_setsuzoku.BackColor == Color.Yellow)
			{
				this.Setuzoku_out();
				return;
			}
			if (this.TBX_NTRIP_URL.Text == "")
			{
				MessageBox.Show("アドレスを入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				base.Enabled = true;
				this.Msg_box.Hide();
				return;
			}
			if (this.TBX_NTRIP_Port.Text == "")
			{
				MessageBox.Show("ポート番号を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				base.Enabled = true;
				this.Msg_box.Hide();
				return;
			}
			if (this.TBX_NTRIP_Mount.Text == "")
			{
				MessageBox.Show("マウント名を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				base.Enabled = true;
				this.Msg_box.Hide();
				return;
			}
			if (this.TBX_NTRIP_Pass.Text == "")
			{
				MessageBox.Show("パスワードを入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				base.Enabled = true;
				this.Msg_box.Hide();
				return;
			}
			if (this.RDB_serial.Checked)
			{
				if (this.CMB_com.Text == "")
				{
					MessageBox.Show("シリアルポートを選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					base.Enabled = true;
					this.Msg_box.Hide();
					return;
				}
			}
			else if (this.RDB_tcp.Checked)
			{
				if (this.TBX_adress.Text == "")
				{
					MessageBox.Show("アドレスを入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					base.Enabled = true;
					this.Msg_box.Hide();
					return;
				}
				if (this.TBX_port.Text == "")
				{
					MessageBox.Show("ポート番号（TCP/IP）を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					base.Enabled = true;
					this.Msg_box.Hide();
					return;
				}
			}
			this.TCP();
		}
		/// <summary>
		/// Closes the serial port, the TCP input with its polling timer and the caster socket,
		/// unlocks all inputs and resets the button colour. The message box hides after 2 seconds.
		/// </summary>
		private async void Setuzoku_out()
		{
			this.serialPort1.Close();
			this.serialPort1.Dispose();
			// Timer_tcp_in is created only after sckt_In is assigned, so a non-null timer means
			// there is an input socket to close.
			if (this.Timer_tcp_in != null)
			{
				this.Timer_tcp_in.Enabled = false;
				this.sckt_In.Close();
			}
			// The reference is cleared only when the socket still reports Connected; a closed or
			// never-connected socket stays referenced.
			if (this.sckt_caster != null && this.sckt_caster.Connected)
			{
				try
				{
					this.sckt_caster.Close();
					this.sckt_caster = null;
				}
				catch
				{
				}
			}
			base.Enabled = true;
			this.TBX_adress.Enabled = true;
			this.TBX_NTRIP_Mount.Enabled = true;
			this.TBX_NTRIP_Pass.Enabled = true;
			this.TBX_NTRIP_Port.Enabled = true;
			this.TBX_NTRIP_String.Enabled = true;
			this.TBX_NTRIP_URL.Enabled = true;
			this.TBX_port.Enabled = true;
			this.CMB_com.Enabled = true;
			this.RDB_serial.Enabled = true;
			this.RDB_tcp.Enabled = true;
			this.BTN_adress.Enabled = true;
			this.BTN_com.Enabled = true;
			this.BTN_save.Enabled = true;
			this.BTN_setsuzoku.BackColor = SystemColors.ActiveCaption;
			await Task.Delay(2000);
			this.Msg_box.Hide();
		}
		/// <summary>
		/// Reverses Setuzoku_out's enable list by locking every settings control, while the form,
		/// the connect button and the home button stay usable.
		/// </summary>
		private void Setuzokutyuu()
		{
			base.Enabled = true;
			this.TBX_adress.Enabled = false;
			this.TBX_NTRIP_Mount.Enabled = false;
			this.TBX_NTRIP_Pass.Enabled = false;
			this.TBX_NTRIP_Port.Enabled = false;
			this.TBX_NTRIP_String.Enabled = false;
			this.TBX_NTRIP_URL.Enabled = false;
			this.TBX_port.Enabled = false;
			this.CMB_com.Enabled = false;
			this.RDB_serial.Enabled = false;
			this.RDB_tcp.Enabled = false;
			this.BTN_adress.Enabled = false;
			this.BTN_com.Enabled = false;
			this.BTN_save.Enabled = false;
		}
		/// <summary>
		/// On a failed connect the socket is closed and the method calls itself again. While the
		/// button is not Yellow it retries after 5 s and gives up with a message on the third
		/// failure (try_count 1, 2, then 3 &gt; 2). Otherwise it retries every 1 s with no limit.
		/// </summary>
		private async void TCP()
		{
			string stIP = this.TBX_NTRIP_URL.Text;
			// Half-width and full-width spaces are stripped from the caster host text.
			stIP = stIP.Replace(" ", "");
			stIP = stIP.Replace("　", "");
			stIP = stIP.Replace("   ", "");
			try
			{
				// Anything other than digits and dots is treated as a host name. The last resolved
				// IPv4 address is used; a name that does not resolve fails like a refused connection.
				if (Regex.IsMatch(stIP, "[^0-9.]"))
				{
					foreach (IPAddress ipaddress in Dns.GetHostEntry(stIP).AddressList)
					{
						if (ipaddress.AddressFamily == AddressFamily.InterNetwork)
						{
							stIP = ipaddress.ToString();
						}
					}
				}
				Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				socket.Blocking = true;
				// ReceiveTimeout bounds only the reply read below to 5 s; it does not apply to
				// Connect.
				socket.ReceiveTimeout = 5000;
				this.sckt_caster = socket;
				IPAddress address = IPAddress.Parse(stIP);
				string stPort = this.TBX_NTRIP_Port.Text;
				stPort = stPort.Replace(" ", "");
				stPort = stPort.Replace("　", "");
				stPort = stPort.Replace("   ", "");
				// A non-numeric port throws here and takes the same retry path as a refused
				// connection.
				int port = int.Parse(stPort);
				this.sckt_caster.Connect(new IPEndPoint(address, port));
			}
			catch
			{
				this.sckt_caster?.Close();
				this.try_count++;
				if (this.BTN_setsuzoku.BackColor == SystemColors.ActiveCaption)
				{
					if (this.try_count > 2)
					{
						this.try_count = 0;
						MessageBox.Show("NTRIP Casterに接続できません。\r\n(Address・Port を確認してください)", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						base.Enabled = true;
						return;
					}
					await Task.Delay(5000);
					this.TCP();
					return;
				}
				else
				{
					await Task.Delay(1000);
					this.TCP();
					return;
				}
			}
			string ntripPass = this.TBX_NTRIP_Pass.Text;
			ntripPass = ntripPass.Replace(" ", "");
			ntripPass = ntripPass.Replace("　", "");
			ntripPass = ntripPass.Replace("   ", "");
						string ntripMount = this.TBX_NTRIP_Mount.Text;
			ntripMount = ntripMount.Replace(" ", "");
			ntripMount = ntripMount.Replace("　", "");
			ntripMount = ntripMount.Replace("   ", "");
			// The request is the SOURCE line with the password and then the mount, a Source-Agent
			// header, an STR line built from the mount and the String box, and a blank line that
			// ends the header. Example: password "abc" and mount "M1" give "SOURCE abc M1".
			string request = "SOURCE " + ntripPass + " " + ntripMount + "\r\n";
			request += "Source-Agent: NTRIP TALRENIA/\r\n";
			request = request + "STR: " + ntripMount + ";" + this.TBX_NTRIP_String.Text + "\r\n";
			request += "\r\n";
			byte[] bytes = this.enc.GetBytes(request);
			this.sckt_caster.Send(bytes);
			byte[] reply = new byte[256];
			// The reply is read 100 ms later into 256 bytes. It must contain "ICY 200 OK"
			// somewhere in that buffer; no reply within 5 s counts as a refusal.
			Thread.Sleep(100);
			try
			{
				// After a timeout the buffer stays zeroed, so the check below fails and the
				// connection counts as refused.
				this.sckt_caster.Receive(reply);
			}
			catch
			{
			}
			if (this.enc.GetString(reply, 0, reply.Length).IndexOf("ICY 200 OK") < 0)
			{
				this.sckt_caster.Close();
				MessageBox.Show("NTRIP Casterに接続できません。\r\nユーザ名・パスワードを確認してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				base.Enabled = true;
				return;
			}
			// Com_setsuzoku and TCP_DataIn are async void, so the lines after this can run while
			// they are still retrying.
			if (this.RDB_serial.Checked)
			{
				this.Com_setsuzoku();
			}
			else
			{
				this.TCP_DataIn();
			}
			this.Msg_box_label1.Text = "送信中";
			this.Msg_box.Show();
			this.Msg_box_label1.Update();
			this.Setuzokutyuu();
		}
		/// <summary>
		/// Takes the COM name from the parentheses at the end of the combo text and tries up to
		/// four times to open it at 115200 baud, 8N1, no handshake. Success sets bool_serial_In,
		/// turns the button Yellow and attaches the receive handler. The fourth failure shows an
		/// error and disconnects.
		/// </summary>
		private async void Com_setsuzoku()
		{
			string cmbText = this.CMB_com.Text;
			if (cmbText == "" || cmbText.IndexOf("(") < 0 || cmbText.IndexOf(")") < 0)
			{
				this.Msg_box_label1.Text = "コムポートが無効です。";
				this.Msg_box.Show();
				this.Msg_box_label1.Update();
				await Task.Delay(1000);
				this.Setuzoku_out();
				this.Msg_box.Hide();
			}
			else
			{
				// The "(" is looked for 6, 7 or 8 characters from the end. Example: "Serial Port
				// (COM3)" yields "COM3" and "(COM12)" yields "COM12". If none matches, the full
				// text is used as the port name.
				if (cmbText.Substring(cmbText.Length - 6, 1) == "(")
				{
					cmbText = cmbText.Substring(cmbText.Length - 5, 4);
				}
				else if (cmbText.Substring(cmbText.Length - 7, 1) == "(")
				{
					cmbText = cmbText.Substring(cmbText.Length - 6, 5);
				}
				else
	if (cmbText.Substring(cmbText.Length - 8, 1) == "(")
					{
						cmbText = cmbText.Substring(cmbText.Length - 7, 6);
					}
				for (int i = 0; i < 4; i++)
				{
					try
					{
						this.serialPort1.BaudRate = 115200;
						this.serialPort1.Parity = Parity.None;
						this.serialPort1.DataBits = 8;
						this.serialPort1.StopBits = StopBits.One;
						this.serialPort1.Handshake = Handshake.None;
						this.serialPort1.PortName = cmbText;
						this.serialPort1.ReadTimeout = 200;
						this.serialPort1.WriteTimeout = 200;
						this.serialPort1.Open();
						this.bool_serial_In = true;
						this.BTN_setsuzoku.BackColor = Color.Yellow;
						this.Setuzokutyuu();
						// DataReceived fires on a thread-pool thread, not on the UI thread.
						this.serialPort1.DataReceived += this.SerialPort_DataReceived;
						break;
					}
					catch
					{
						// Each failed attempt closes and disposes the port before the next attempt
						// sets its properties again.
						this.serialPort1.Close();
						this.serialPort1.Dispose();
						if (i == 3)
						{
							this.Msg_box_label1.Text = "ポートエラー。コムポートが開放できません。";
							this.Msg_box.Show();
							this.Msg_box_label1.Update();
							await Task.Delay(1000);
							this.Setuzoku_out();
							this.Msg_box.Hide();
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Reads everything buffered, adds that byte count to send_count and forwards it to the
		/// caster in one Send. A failed send sets the counter to 9999, and any other error is
		/// dropped.
		/// </summary>
		private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			try
			{
				SerialPort serialPort = (SerialPort)sender;
				byte[] received = new byte[serialPort.BytesToRead];
				serialPort.Read(received, 0, received.Length);
				this.send_count += (uint)received.Length;
				try
				{
					this.sckt_caster.Send(received);
				}
				catch
				{
					this.send_count = 9999U;
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Connects to the input source the same way TCP connects to the caster, retrying every
		/// second, and the eleventh failure shows an error and disconnects. On success it marks TCP
		/// input active, turns the button Yellow and starts a 100 ms polling timer.
		/// </summary>
		private async void TCP_DataIn()
		{
			string stIP = this.TBX_adress.Text;
			try
			{
				if (Regex.IsMatch(stIP, "[^0-9.]"))
				{
					foreach (IPAddress ipaddress in Dns.GetHostEntry(stIP).AddressList)
					{
						if (ipaddress.AddressFamily == AddressFamily.InterNetwork)
						{
							stIP = ipaddress.ToString();
						}
					}
				}
				Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				socket.Blocking = true;
				this.sckt_In = socket;
				IPAddress address = IPAddress.Parse(stIP);
				this.sckt_In.Connect(new IPEndPoint(address, int.Parse(this.TBX_port.Text)));
			}
			catch
			{
				this.try_count_DataIn++;
				if (this.try_count_DataIn > 10)
				{
					this.try_count_DataIn = 0;
					MessageBox.Show("入力データ（TCP/IP）が取得できません。\r\n(Address・Port を確認し、送信側のポートが解放されているか確認してください)", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					this.Setuzoku_out();
					base.Enabled = true;
					this.Msg_box.Hide();
					return;
				}
				await Task.Delay(1000);
				this.TCP_DataIn();
				return;
			}
			this.bool_tcp_In = true;
			this.BTN_setsuzoku.BackColor = Color.Yellow;
			this.Timer_tcp_in = new Timer();
			this.Timer_tcp_in.Interval = 100;
			this.Timer_tcp_in.Tick += this.NTRIPtick;
			this.Timer_tcp_in.Enabled = true;
		}
		/// <summary>
		/// Runs on the UI thread every 100 ms and moves the bytes waiting on sckt_In to the caster.
		/// </summary>
		private void NTRIPtick(object o, EventArgs e)
		{
			int available = this.sckt_In.Available;
			try
			{
				if (available > 0)
				{
					this.send_count += (uint)available;
					// The counter goes back to 0 once it passes 10,000,000, so the number shown
					// stays bounded.
					if (this.send_count > 10000000U)
					{
						this.send_count = 0U;
					}
					byte[] received = new byte[available];
					this.sckt_In.Receive(received);
					try
					{
						this.sckt_caster.Send(received);
					}
					catch
					{
						// A send failure sets the shown counter to 9999, as for the serial input.
						this.send_count = 9999U;
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Fills the String box with a fixed template laid out as in the STR field list of label6
		/// and label7.
		/// </summary>
		private void BTN_string_Click(object sender, EventArgs e)
		{
			this.TBX_NTRIP_String.Text = "RTCM 3.2;1075(1),1085(1),1095(1),1115(1),1006(5),1008(5),1013(5),1032(5),1033(5);2;GPS+GLO+GAL+QZS;TALRENIA;JPN;35;139;1;1;Unknown;None;B;N;4000;;";
		}
		/// <summary>
		/// Advances the selection by one, wrapping to the first item after the last; an empty list
		/// is left alone. Example with 3 items: index 2 gives 0, -1 gives 0 and 0 gives 1.
		/// </summary>
		private void BTN_NEXT(ComboBox cmb)
		{
			base.Enabled = false;
			if (cmb.Items.Count == 0)
			{
				base.Enabled = true;
				return;
			}
			int index = cmb.SelectedIndex;
			if (index >= cmb.Items.Count - 1)
			{
				index = 0;
			}
			else if (index == -1)
			{
				index = 0;
			}
			else
			{
				index++;
			}
			cmb.SelectedIndex = index;
			base.Enabled = true;
		}
		private void BTN_CMB_com_Click(object sender, EventArgs e)
		{
			this.BTN_NEXT(this.CMB_com);
		}
		/// <summary>
		/// Each click alternates between two preset casters, with int_url as the toggle; the
		/// password and String fields are left as they are.
		/// </summary>
		private void BTN_NTRIP_URL_Click(object sender, EventArgs e)
		{
			if (this.int_url == 0)
			{
				this.TBX_NTRIP_URL.Text = "asiacaster1.tersus-gnss.com";
				this.TBX_NTRIP_Port.Text = "2201";
				this.TBX_NTRIP_Mount.Text = "mount";
				this.int_url = 1;
				return;
			}
			if (this.int_url == 1)
			{
				this.TBX_NTRIP_URL.Text = "usacaster1.tersus-gnss.com";
				this.TBX_NTRIP_Port.Text = "2101";
				this.TBX_NTRIP_Mount.Text = "mount";
				this.int_url = 0;
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// serialPort1 is added to components, so Dispose releases it. Only the eight buttons and
		/// FormClosed get handlers here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(TALRENIA.Nsever));
			this.label27 = new Label();
			this.TBX_NTRIP_Pass = new TextBox();
			this.label25 = new Label();
			this.TBX_NTRIP_Mount = new TextBox();
			this.label24 = new Label();
			this.label23 = new Label();
			this.TBX_NTRIP_Port = new TextBox();
			this.TBX_NTRIP_URL = new TextBox();
			this.label1 = new Label();
			this.TBX_port = new TextBox();
			this.TBX_adress = new TextBox();
			this.CMB_com = new ComboBox();
			this.label22 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.BTN_setsuzoku = new Button();
			this.BTN_save = new Button();
			this.BTN_com = new Button();
			this.RDB_serial = new RadioButton();
			this.RDB_tcp = new RadioButton();
			this.BTN_adress = new Button();
			this.label5 = new Label();
			this.TBX_NTRIP_String = new TextBox();
			this.label6 = new Label();
			this.label7 = new Label();
			this.serialPort1 = new SerialPort(this.components);
			this.BTN_home = new Button();
			this.BTN_string = new Button();
			this.BTN_NTRIP_URL = new Button();
			this.BTN_CMB_com = new Button();
			this.label8 = new Label();
			base.SuspendLayout();
			this.label27.AutoSize = true;
			this.label27.Font = new Font("MS UI Gothic", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.label27.Location = new Point(23, 239);
			this.label27.Name = "label27";
			this.label27.Size = new Size(53, 21);
			this.label27.TabIndex = 120;
			this.label27.Text = "Pass";
			this.TBX_NTRIP_Pass.Font = new Font("MS UI Gothic", 18f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.TBX_NTRIP_Pass.Location = new Point(20, 265);
			this.TBX_NTRIP_Pass.Name = "TBX_NTRIP_Pass";
			this.TBX_NTRIP_Pass.PasswordChar = '*';
			this.TBX_NTRIP_Pass.Size = new Size(407, 31);
			this.TBX_NTRIP_Pass.TabIndex = 118;
			this.label25.AutoSize = true;
			this.label25.Font = new Font("MS UI Gothic", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.label25.Location = new Point(23, 172);
			this.label25.Name = "label25";
			this.label25.Size = new Size(66, 21);
			this.label25.TabIndex = 116;
			this.label25.Text = "Mount";
			this.TBX_NTRIP_Mount.Font = new Font("MS UI Gothic", 18f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.TBX_NTRIP_Mount.Location = new Point(20, 197);
			this.TBX_NTRIP_Mount.Name = "TBX_NTRIP_Mount";
			this.TBX_NTRIP_Mount.Size = new Size(407, 31);
			this.TBX_NTRIP_Mount.TabIndex = 115;
			this.label24.AutoSize = true;
			this.label24.Font = new Font("MS UI Gothic", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.label24.Location = new Point(23, 105);
			this.label24.Name = "label24";
			this.label24.Size = new Size(48, 21);
			this.label24.TabIndex = 114;
			this.label24.Text = "Port";
			this.label23.AutoSize = true;
			this.label23.Font = new Font("MS UI Gothic", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.label23.Location = new Point(23, 37);
			this.label23.Name = "label23";
			this.label23.Size = new Size(73, 21);
			this.label23.TabIndex = 113;
			this.label23.Text = "アドレス";
			this.TBX_NTRIP_Port.Font = new Font("MS UI Gothic", 18f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.TBX_NTRIP_Port.Location = new Point(20, 130);
			this.TBX_NTRIP_Port.Name = "TBX_NTRIP_Port";
			this.TBX_NTRIP_Port.Size = new Size(407, 31);
			this.TBX_NTRIP_Port.TabIndex = 112;
			this.TBX_NTRIP_URL.Font = new Font("MS UI Gothic", 18f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.TBX_NTRIP_URL.Location = new Point(20, 62);
			this.TBX_NTRIP_URL.Name = "TBX_NTRIP_URL";
			this.TBX_NTRIP_URL.Size = new Size(447, 31);
			this.TBX_NTRIP_URL.TabIndex = 111;
			this.label1.AutoSize = true;
			this.label1.Font = new Font("MS UI Gothic", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.label1.Location = new Point(41, 509);
			this.label1.Name = "label1";
			this.label1.Size = new Size(59, 21);
			this.label1.TabIndex = 124;
			this.label1.Text = "ポート";
			this.TBX_port.Font = new Font("MS UI Gothic", 18f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.TBX_port.Location = new Point(33, 722);
			this.TBX_port.Name = "TBX_port";
			this.TBX_port.Size = new Size(547, 31);
			this.TBX_port.TabIndex = 123;
			this.TBX_adress.Font = new Font("MS UI Gothic", 18f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.TBX_adress.Location = new Point(33, 652);
			this.TBX_adress.Name = "TBX_adress";
			this.TBX_adress.Size = new Size(547, 31);
			this.TBX_adress.TabIndex = 122;
			this.CMB_com.Font = new Font("MS UI Gothic", 18f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.CMB_com.FormattingEnabled = true;
			this.CMB_com.Location = new Point(33, 536);
			this.CMB_com.Name = "CMB_com";
			this.CMB_com.Size = new Size(547, 32);
			this.CMB_com.TabIndex = 121;
			this.label22.AutoSize = true;
			this.label22.Font = new Font("MS UI Gothic", 18f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.label22.ForeColor = SystemColors.ButtonHighlight;
			this.label22.Location = new Point(22, 6);
			this.label22.Name = "label22";
			this.label22.Size = new Size(148, 24);
			this.label22.TabIndex = 127;
			this.label22.Text = "NTRIP Caster";
			this.label2.AutoSize = true;
			this.label2.Font = new Font("MS UI Gothic", 18f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.label2.ForeColor = SystemColors.ButtonHighlight;
			this.label2.Location = new Point(22, 448);
			this.label2.Name = "label2";
			this.label2.Size = new Size(115, 24);
			this.label2.TabIndex = 128;
			this.label2.Text = "データ入力";
			this.label3.AutoSize = true;
			this.label3.Font = new Font("MS UI Gothic", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.label3.Location = new Point(37, 698);
			this.label3.Name = "label3";
			this.label3.Size = new Size(59, 21);
			this.label3.TabIndex = 129;
			this.label3.Text = "ポート";
			this.label4.AutoSize = true;
			this.label4.Font = new Font("MS UI Gothic", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.label4.Location = new Point(41, 628);
			this.label4.Name = "label4";
			this.label4.Size = new Size(73, 21);
			this.label4.TabIndex = 130;
			this.label4.Text = "アドレス";
			this.BTN_setsuzoku.BackColor = SystemColors.ActiveCaption;
			this.BTN_setsuzoku.Font = new Font("MS UI Gothic", 18f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.BTN_setsuzoku.Location = new Point(454, 221);
			this.BTN_setsuzoku.Name = "BTN_setsuzoku";
			this.BTN_setsuzoku.Size = new Size(157, 75);
			this.BTN_setsuzoku.TabIndex = 196;
			this.BTN_setsuzoku.Text = "接　続";
			this.BTN_setsuzoku.UseVisualStyleBackColor = false;
			this.BTN_setsuzoku.Click += new EventHandler(this.BTN_setsuzoku_Click);
			this.BTN_save.BackColor = SystemColors.InactiveCaption;
			this.BTN_save.Font = new Font("MS UI Gothic", 18f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.BTN_save.Location = new Point(454, 130);
			this.BTN_save.Name = "BTN_save";
			this.BTN_save.Size = new Size(157, 78);
			this.BTN_save.TabIndex = 195;
			this.BTN_save.Text = "設定保存";
			this.BTN_save.UseVisualStyleBackColor = false;
			this.BTN_save.Click += new EventHandler(this.BTN_save_Click);
			this.BTN_com.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.BTN_com.BackColor = SystemColors.InactiveCaption;
			this.BTN_com.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.BTN_com.Location = new Point(148, 472);
			this.BTN_com.Name = "BTN_com";
			this.BTN_com.Size = new Size(116, 58);
			this.BTN_com.TabIndex = 194;
			this.BTN_com.Text = "ポート検索";
			this.BTN_com.UseVisualStyleBackColor = false;
			this.BTN_com.Click += new EventHandler(this.BTN_com_Click);
			this.RDB_serial.AutoSize = true;
			this.RDB_serial.Font = new Font("MS UI Gothic", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.RDB_serial.Location = new Point(24, 479);
			this.RDB_serial.Name = "RDB_serial";
			this.RDB_serial.Size = new Size(90, 25);
			this.RDB_serial.TabIndex = 197;
			this.RDB_serial.TabStop = true;
			this.RDB_serial.Text = "シリアル";
			this.RDB_serial.UseVisualStyleBackColor = true;
			this.RDB_tcp.AutoSize = true;
			this.RDB_tcp.Font = new Font("MS UI Gothic", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.RDB_tcp.Location = new Point(27, 593);
			this.RDB_tcp.Name = "RDB_tcp";
			this.RDB_tcp.Size = new Size(96, 25);
			this.RDB_tcp.TabIndex = 198;
			this.RDB_tcp.TabStop = true;
			this.RDB_tcp.Text = "TCP/IP";
			this.RDB_tcp.UseVisualStyleBackColor = true;
			this.BTN_adress.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.BTN_adress.BackColor = SystemColors.InactiveCaption;
			this.BTN_adress.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.BTN_adress.Location = new Point(148, 591);
			this.BTN_adress.Name = "BTN_adress";
			this.BTN_adress.Size = new Size(116, 58);
			this.BTN_adress.TabIndex = 199;
			this.BTN_adress.Text = "アドレス取得";
			this.BTN_adress.UseVisualStyleBackColor = false;
			this.BTN_adress.Click += new EventHandler(this.BTN_adress_Click);
			this.label5.AutoSize = true;
			this.label5.Font = new Font("MS UI Gothic", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.label5.Location = new Point(24, 307);
			this.label5.Name = "label5";
			this.label5.Size = new Size(62, 21);
			this.label5.TabIndex = 201;
			this.label5.Text = "String";
			this.TBX_NTRIP_String.Font = new Font("MS UI Gothic", 18f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.TBX_NTRIP_String.Location = new Point(20, 333);
			this.TBX_NTRIP_String.Name = "TBX_NTRIP_String";
			this.TBX_NTRIP_String.ScrollBars = ScrollBars.Vertical;
			this.TBX_NTRIP_String.Size = new Size(560, 31);
			this.TBX_NTRIP_String.TabIndex = 200;
			this.label6.AutoSize = true;
			this.label6.Location = new Point(22, 378);
			this.label6.Name = "label6";
			this.label6.Size = new Size(558, 12);
			this.label6.TabIndex = 202;
			this.label6.Text = "STR ; (Mount ; ID) ; Format ; Format-Details ; Carrier ; Nav-System ; Network ; Country ; Lat ; Lon ; NMEA ; ";
			this.label7.AutoSize = true;
			this.label7.Location = new Point(58, 398);
			this.label7.Name = "label7";
			this.label7.Size = new Size(296, 12);
			this.label7.TabIndex = 203;
			this.label7.Text = "Solution ; Generator ; Compr-Encrp ; Auth ; Free ; Bitrate";
			this.BTN_home.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.BTN_home.BackColor = SystemColors.InactiveCaption;
			this.BTN_home.Font = new Font("MS UI Gothic", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.BTN_home.Location = new Point(238, 6);
			this.BTN_home.Name = "BTN_home";
			this.BTN_home.Size = new Size(116, 43);
			this.BTN_home.TabIndex = 204;
			this.BTN_home.Text = "ホームへ";
			this.BTN_home.UseVisualStyleBackColor = false;
			this.BTN_home.Click += new EventHandler(this.BTN_home_Click);
			this.BTN_string.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.BTN_string.BackColor = SystemColors.InactiveCaption;
			this.BTN_string.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.BTN_string.Location = new Point(383, 398);
			this.BTN_string.Name = "BTN_string";
			this.BTN_string.Size = new Size(148, 42);
			this.BTN_string.TabIndex = 205;
			this.BTN_string.Text = "String テンプレート";
			this.BTN_string.UseVisualStyleBackColor = false;
			this.BTN_string.Click += new EventHandler(this.BTN_string_Click);
			this.BTN_NTRIP_URL.BackColor = SystemColors.InactiveCaption;
			this.BTN_NTRIP_URL.Font = new Font("MS UI Gothic", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.BTN_NTRIP_URL.ForeColor = SystemColors.ControlDark;
			this.BTN_NTRIP_URL.Location = new Point(496, 52);
			this.BTN_NTRIP_URL.Name = "BTN_NTRIP_URL";
			this.BTN_NTRIP_URL.Size = new Size(84, 55);
			this.BTN_NTRIP_URL.TabIndex = 220;
			this.BTN_NTRIP_URL.Text = "▼";
			this.BTN_NTRIP_URL.UseVisualStyleBackColor = false;
			this.BTN_NTRIP_URL.Click += new EventHandler(this.BTN_NTRIP_URL_Click);
			this.BTN_CMB_com.BackColor = SystemColors.InactiveCaption;
			this.BTN_CMB_com.Font = new Font("MS UI Gothic", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.BTN_CMB_com.ForeColor = SystemColors.ControlDark;
			this.BTN_CMB_com.Location = new Point(428, 471);
			this.BTN_CMB_com.Name = "BTN_CMB_com";
			this.BTN_CMB_com.Size = new Size(103, 58);
			this.BTN_CMB_com.TabIndex = 221;
			this.BTN_CMB_com.Text = "▼";
			this.BTN_CMB_com.UseVisualStyleBackColor = false;
			this.BTN_CMB_com.Click += new EventHandler(this.BTN_CMB_com_Click);
			this.label8.AutoSize = true;
			this.label8.Font = new Font("MS UI Gothic", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.label8.Location = new Point(497, 834);
			this.label8.Name = "label8";
			this.label8.Size = new Size(114, 19);
			this.label8.TabIndex = 222;
			this.label8.Text = "NTRIP Sever";
			this.AllowDrop = true;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.BackColor = SystemColors.GradientActiveCaption;
			base.ClientSize = new Size(637, 855);
			base.Controls.Add(this.label8);
			base.Controls.Add(this.BTN_CMB_com);
			base.Controls.Add(this.BTN_NTRIP_URL);
			base.Controls.Add(this.BTN_string);
			base.Controls.Add(this.BTN_home);
			base.Controls.Add(this.label7);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.TBX_NTRIP_String);
			base.Controls.Add(this.BTN_adress);
			base.Controls.Add(this.RDB_tcp);
			base.Controls.Add(this.RDB_serial);
			base.Controls.Add(this.BTN_setsuzoku);
			base.Controls.Add(this.BTN_save);
			base.Controls.Add(this.BTN_com);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label22);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.TBX_port);
			base.Controls.Add(this.TBX_adress);
			base.Controls.Add(this.CMB_com);
			base.Controls.Add(this.label27);
			base.Controls.Add(this.TBX_NTRIP_Pass);
			base.Controls.Add(this.label25);
			base.Controls.Add(this.TBX_NTRIP_Mount);
			base.Controls.Add(this.label24);
			base.Controls.Add(this.label23);
			base.Controls.Add(this.TBX_NTRIP_Port);
			base.Controls.Add(this.TBX_NTRIP_URL);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "Nsever";
			this.Text = "NTRIP Sever";
			base.FormClosed += new FormClosedEventHandler(this.Nsever_FormClosed);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		private bool bool_demo;
		private Timer Timer_Demo;
		private StreamReader file_Reader;
		private Msgbox Msg_box;
		private Label Msg_box_label1;
		/// <summary>
		/// Socket to the caster; opened by TCP and written by both forwarders.
		/// </summary>
		private Socket sckt_caster;
		/// <summary>
		/// Socket to the TCP input source, read by NTRIPtick and closed by Setuzoku_out.
		/// </summary>
		private Socket sckt_In;
		private Timer Timer;
		private Timer Timer_tcp_in;
		private bool NTRIP_SEVER_AUTO;
		/// <summary>
		/// Counts failed caster connects and is reset to zero only when the give-up limit is
		/// reached.
		/// </summary>
		private int try_count;
		/// <summary>
		/// The input flags are set only after an input opens; Nyuuryokukakunin reads a Yellow
		/// button with both flags false as a dead link.
		/// </summary>
		private bool bool_serial_In;
		private bool bool_tcp_In;
		/// <summary>
		/// Bytes forwarded so far, shown every second; it reads 9999 after a failed send.
		/// </summary>
		private uint send_count;
		private int try_count_DataIn;
		/// <summary>
		/// Either 0 or 1, selecting which preset BTN_NTRIP_URL fills next.
		/// </summary>
		private int int_url;
		private string storageFolder = AppDomain.CurrentDomain.BaseDirectory;
		/// <summary>
		/// Shift_JIS is used for every ini file and for the NTRIP request and reply.
		/// </summary>
		private Encoding enc = Encoding.GetEncoding("shift_jis");
		/// <summary>
		/// Site name from conf_genba.ini; it names the folder under work that holds the per-site
		/// ini files.
		/// </summary>
		private string genbamei = "";
		private System.ComponentModel.IContainer components;
		private Label label27;
		private TextBox TBX_NTRIP_Pass;
		private Label label25;
		private TextBox TBX_NTRIP_Mount;
		private Label label24;
		private Label label23;
		private TextBox TBX_NTRIP_Port;
		private TextBox TBX_NTRIP_URL;
		private Label label1;
		private TextBox TBX_port;
		private TextBox TBX_adress;
		private ComboBox CMB_com;
		private Label label22;
		private Label label2;
		private Label label3;
		private Label label4;
		private Button BTN_setsuzoku;
		private Button BTN_save;
		private Button BTN_com;
		private RadioButton RDB_serial;
		private RadioButton RDB_tcp;
		private Button BTN_adress;
		private Label label5;
		private TextBox TBX_NTRIP_String;
		private Label label6;
		private Label label7;
		private SerialPort serialPort1;
		private Button BTN_home;
		private Button BTN_string;
		private Button BTN_NTRIP_URL;
		private Button BTN_CMB_com;
		private Label label8;
	}
}
