/*
 * Drives the Nsever screen end to end against a caster run from stubs/caster.py, with local TCP
 * listeners as its input. Each test prepares a site with Site and opens the screen through Open.
 * It types fields through Fill or Control, presses buttons and gathers any dialog texts through
 * Dialogs. It then asserts on button colours, enabled state, relayed bytes or the saved ini file.
 * Caster starts the Python process and learns its port from the first output line; its Get
 * subscribes a reading client to a mount. The finally blocks release the form, Home menus,
 * listeners and the caster even when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static TALRENIA.Tests.TestSupport;

namespace TALRENIA.Tests
{
    public class NseverTests
    {
        /// <summary>
        /// 接続 with TCP/IP input: the caster stand-in accepts the SOURCE request, the bytes of a
        /// local TCP source reach a client of the mount, and 切断 returns the screen to idle.
        /// </summary>
        [Fact]
        public void ConnectRelaysTcpInputToTheMountsClient()
        {
            Site("nsever");
            // Port 0 lets the system pick a free port; the real one is read back from
            // LocalEndpoint and typed into the screen.
            TcpListener input = new TcpListener(IPAddress.Loopback, 0);
            input.Start();
            using (Caster caster = new Caster())
            using (TcpClient client = caster.Get("MOUNT", "user:upass"))
            {
                // The reading client is subscribed to MOUNT before the screen opens, so Get's ICY
                // 200 OK check has already passed before the screen sends anything to the mount.
                Nsever form = Open();
                try
                {
                    Fill(form, caster.Port, "spass", ((IPEndPoint)input.LocalEndpoint).Port);
                    Button connect = Control<Button>(form, "BTN_setsuzoku");
                    // A click that shows no dialog and turns the button yellow is the connected
                    // state that the later steps and the second click rely on.
                    Assert.Empty(Dialogs(() => connect.PerformClick()));
                    Assert.Equal(Color.Yellow, connect.BackColor);

                    byte[] sent = Encoding.ASCII.GetBytes("RTCM3 0123456789");
                    MemoryStream got = new MemoryStream();
                    // AcceptTcpClient blocks until the screen dials the input listener, which
                    // happens during the connect click above; calling it before that click would
                    // hang the test.
                    using (TcpClient source = input.AcceptTcpClient())
                    {
                        source.GetStream().Write(sent, 0, sent.Length);
                        // TCP may deliver the 16 bytes in several pieces. Each poll drains
                        // whatever is available into got and stops once at least 16 bytes have
                        // arrived, or after 5000 ms.
                        WaitFor(() =>
                        {
                            byte[] buffer = new byte[256];
                            while (client.Available > 0) got.Write(buffer, 0, client.GetStream().Read(buffer, 0, buffer.Length));
                            return got.Length >= sent.Length;
                        }, 5000);
                    }
                    // Comparing the whole array checks that the bytes passed through unchanged,
                    // with nothing added before them.
                    Assert.Equal(sent, got.ToArray());

                    // A second click on the same button disconnects. Pump(2200) then gives the
                    // screen about 2.2 s to tear down before the idle colour and the enabled URL
                    // box are checked.
                    connect.PerformClick();
                    Pump(2200);
                    Assert.NotEqual(Color.Yellow, connect.BackColor);
                    Assert.True(Control<TextBox>(form, "TBX_NTRIP_URL").Enabled);
                }
                finally
                {
                    // This runs before the using blocks end, so the form is gone before the client
                    // and then the caster process are disposed.
                    Close(form);
                    input.Stop();
                }
            }
        }

        /// <summary>A wrong source password: the caster refuses, and the screen shows its error.</summary>
        [Fact]
        public void WrongSourcePasswordShowsTheCasterError()
        {
            Site("nsever");
            using (Caster caster = new Caster())
            {
                Nsever form = Open();
                try
                {
                    // Only the source password differs from the relay test; the assertions concern
                    // only the caster's refusal.
                    Fill(form, caster.Port, "wrong", 1);
                    Button connect = Control<Button>(form, "BTN_setsuzoku");
                    List<string> shown = Dialogs(() => connect.PerformClick());
                    // StartsWith checks only the message's fixed opening, whatever detail follows
                    // it.
                    Assert.Contains(shown, t => t.StartsWith("NTRIP Casterに接続できません"));
                    Assert.NotEqual(Color.Yellow, connect.BackColor);
                    // After the refusal the form must be enabled again and the button not yellow,
                    // so the user can try again.
                    Assert.True(form.Enabled);
                }
                finally
                {
                    Close(form);
                }
            }
        }

        /// <summary>
        /// The caster stand-in goes away while the TCP input is forwarded: the counter shows 9999,
        /// as for a failed serial input, instead of counting on.
        /// </summary>
        [Fact]
        public void LostCasterShowsTheFailedCount()
        {
            Site("nsever");
            TcpListener input = new TcpListener(IPAddress.Loopback, 0);
            input.Start();
            Nsever form = Open();
            try
            {
                // Leaving this using block kills the caster right after the connect click
                // succeeded and before the input is accepted. Every chunk below is therefore
                // forwarded toward a caster that is gone.
                using (Caster caster = new Caster())
                {
                    Fill(form, caster.Port, "spass", ((IPEndPoint)input.LocalEndpoint).Port);
                    Assert.Empty(Dialogs(() => Control<Button>(form, "BTN_setsuzoku").PerformClick()));
                }
                // The counter label is reached through the screen's private Msg_box field, whose
                // label1 carries the sending count.
                Label count = (Label)((Msgbox)Get(form, "Msg_box")).Controls["label1"];
                using (TcpClient source = input.AcceptTcpClient())
                {
                    // Five writes of 100 zero bytes, 300 ms apart, then a further 1200 ms: about
                    // 2.7 s in which the screen can try to send and update the label.
                    for (int i = 0; i < 5; i++)
                    {
                        source.GetStream().Write(new byte[100], 0, 100);
                        Pump(300);
                    }
                    Pump(1200);
                }
                Assert.Equal("送信中 9999", count.Text);
            }
            finally
            {
                Close(form);
                input.Stop();
            }
        }

        /// <summary>
        /// A caster name that does not resolve, a caster that accepts but never answers, and an
        /// input name that does not resolve each end in the screen's error, enabled again.
        /// </summary>
        [Fact]
        public void UnreachableCasterOrInputSaysSo()
        {
            Site("nsever");
            // silent accepts a connection but never writes, so the screen's request to it gets no
            // answer.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            // The background thread holds the accepted socket open for 20 s without replying. The
            // SocketException raised when silent.Stop ends a pending accept is swallowed, so the
            // thread exits quietly.
            new Thread(() => { try { using (silent.AcceptTcpClient()) Thread.Sleep(20000); } catch (SocketException) { } }) { IsBackground = true }.Start();
            using (Caster caster = new Caster())
            {
                Nsever form = Open();
                try
                {
                    Button connect = Control<Button>(form, "BTN_setsuzoku");
                    Fill(form, caster.Port, "spass", 1);
                    // The .invalid top-level domain is reserved never to resolve, so this attempt
                    // fails at name lookup.
                    Control<TextBox>(form, "TBX_NTRIP_URL").Text = "caster.invalid";
                    // The failure may be reported after the click returns, so Dialogs wraps a wait
                    // of up to 15 s for the form to be enabled again.
                    List<string> noHost = Dialogs(() => { connect.PerformClick(); WaitFor(() => form.Enabled, 15000); });

                    Control<TextBox>(form, "TBX_NTRIP_URL").Text = "127.0.0.1";
                    Control<TextBox>(form, "TBX_NTRIP_Port").Text = ((IPEndPoint)silent.LocalEndpoint).Port.ToString();
                    // The click on the silent caster is timed. The later InRange check requires
                    // the screen to give up between 4 and 12 s, neither at once nor never.
                    DateTime start = DateTime.Now;
                    List<string> noReply = Dialogs(() => connect.PerformClick());
                    double waited = (DateTime.Now - start).TotalSeconds;

                    // Restoring the working caster port lets the caster step succeed, so the third
                    // attempt fails only at the input host lookup.
                    Control<TextBox>(form, "TBX_NTRIP_Port").Text = caster.Port.ToString();
                    Control<TextBox>(form, "TBX_adress").Text = "input.invalid";
                    // Here the wait is for the input address box to become enabled again, for up
                    // to 20 s.
                    List<string> noInput = Dialogs(() => { connect.PerformClick(); WaitFor(() => Control<TextBox>(form, "TBX_adress").Enabled, 20000); });

                    // The two caster failures give different messages: an unresolved host asks to
                    // check address and port, while a silent caster asks to check user name and
                    // password.
                    Assert.Equal(new[] { "NTRIP Casterに接続できません。\r\n(Address・Port を確認してください)" }, noHost);
                    Assert.Equal(new[] { "NTRIP Casterに接続できません。\r\nユーザ名・パスワードを確認してください。" }, noReply);
                    Assert.InRange(waited, 4, 12);
                    Assert.Single(noInput, t => t.StartsWith("入力データ（TCP/IP）が取得できません。"));
                    Assert.True(form.Enabled);
                }
                finally
                {
                    Close(form);
                    silent.Stop();
                }
            }
        }

        /// <summary>設定保存 writes conf_ntrip_sever.ini, and the screen opened again shows it.</summary>
        [Fact]
        public void SaveWritesTheSettingsThatReopeningLoads()
        {
            // The path Site returns is used as a prefix to which the ini file name is appended
            // directly.
            string dir = Site("nsever");
            Nsever form = Open();
            try
            {
                Control<TextBox>(form, "TBX_NTRIP_URL").Text = "127.0.0.1";
                Control<TextBox>(form, "TBX_NTRIP_Port").Text = "2101";
                Control<TextBox>(form, "TBX_NTRIP_Mount").Text = "MOUNT";
                Control<TextBox>(form, "TBX_NTRIP_Pass").Text = "spass";
                Control<TextBox>(form, "TBX_NTRIP_String").Text = "RTCM 3.2;1005(1);2;GPS;TEST;JPN;35;139;0;0;T;none;N;N;0;";
                Control<RadioButton>(form, "RDB_serial").Checked = true;
                Control<ComboBox>(form, "CMB_com").Text = "Communications Port (COM4)";
                Control<TextBox>(form, "TBX_adress").Text = "127.0.0.1";
                Control<TextBox>(form, "TBX_port").Text = "5001";
                Control<Button>(form, "BTN_save").PerformClick();
            }
            finally
            {
                Close(form);
            }
            // The ini holds twelve lines in a fixed order, read with Sjis. They are the caster
            // address, port, mount, password and source string, then three reserved lines. Next
            // comes the input type (1 here, with the serial radio button checked), then the COM
            // entry, the input address and its port.
            Assert.Equal(new[] { "127.0.0.1", "2101", "MOUNT", "spass", "RTCM 3.2;1005(1);2;GPS;TEST;JPN;35;139;0;0;T;none;N;N;0;",
                "reserved", "reserved", "reserved", "1", "Communications Port (COM4)", "127.0.0.1", "5001" },
                File.ReadAllLines(dir + "conf_ntrip_sever.ini", Sjis));

            // A fresh form reads the same file, so these values can only come from what was saved.
            form = Open();
            try
            {
                Assert.Equal("127.0.0.1", Control<TextBox>(form, "TBX_NTRIP_URL").Text);
                Assert.Equal("MOUNT", Control<TextBox>(form, "TBX_NTRIP_Mount").Text);
                Assert.Equal("spass", Control<TextBox>(form, "TBX_NTRIP_Pass").Text);
                Assert.True(Control<RadioButton>(form, "RDB_serial").Checked);
                Assert.Equal("Communications Port (COM4)", Control<ComboBox>(form, "CMB_com").Text);
                Assert.Equal("5001", Control<TextBox>(form, "TBX_port").Text);
            }
            finally
            {
                Close(form);
            }
        }

        /// <summary>Opens the screen as the home menu does; its demo notice is closed.</summary>
        static Nsever Open()
        {
            Nsever form = Open<Nsever>();
            form.Show();
            return form;
        }

        /// <summary>Types the caster fields and a TCP/IP input at 127.0.0.1.</summary>
        static void Fill(Nsever form, int casterPort, string password, int inputPort)
        {
            // Every field the connect path reads is set; MOUNT matches the mount that Caster.Get
            // subscribes to in the relay test.
            Control<TextBox>(form, "TBX_NTRIP_URL").Text = "127.0.0.1";
            Control<TextBox>(form, "TBX_NTRIP_Port").Text = casterPort.ToString();
            Control<TextBox>(form, "TBX_NTRIP_Mount").Text = "MOUNT";
            Control<TextBox>(form, "TBX_NTRIP_Pass").Text = password;
            // Checking RDB_tcp selects the TCP/IP input, so TBX_adress and TBX_port name the local
            // listener.
            Control<RadioButton>(form, "RDB_tcp").Checked = true;
            Control<TextBox>(form, "TBX_adress").Text = "127.0.0.1";
            Control<TextBox>(form, "TBX_port").Text = inputPort.ToString();
        }

        /// <summary>Disposes the screen with its timers and wait box, and any menu it opened.</summary>
        static void Close(Nsever form)
        {
            Discard(form);
            // ToList copies the matching forms first, because disposing a form removes it from
            // Application.OpenForms, which would otherwise change under the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is Home).ToList()) f.Dispose();
        }

        /// <summary>
        /// stubs/caster.py run as a subprocess on a free port of 127.0.0.1, with source password
        /// "spass" and the user "user:upass"; killed on Dispose.
        /// </summary>
        sealed class Caster : IDisposable
        {
            /// <summary>
            /// The process is owned by Caster and killed in Dispose; Port is fixed once the first
            /// output line has been parsed.
            /// </summary>
            readonly Process process;
            public readonly int Port;

            public Caster()
            {
                // The script path is resolved from Root by climbing four directories, then quoted
                // on the command line in case it holds spaces.
                string script = Path.GetFullPath(Root + "../../../../stubs/caster.py");
                // --port 0 asks the script for any free port; UseShellExecute must be false for
                // standard output to be redirected.
                ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + script + "\" --port 0 --source-password spass user:upass");
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;
                process = Process.Start(start);
                // The first line is "caster listening on 127.0.0.1:<port>"; the rest is drained.
                string first = process.StandardOutput.ReadLine();
                Port = int.Parse(first.Substring(first.LastIndexOf(':') + 1));
                // The rest of the output is read on a background thread, so the child never blocks
                // on a full pipe and the thread does not keep the test run alive.
                new Thread(() => process.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
            }

            /// <summary>A client of the mount, as the rover's NTRIP client asks, past "ICY 200 OK".</summary>
            public TcpClient Get(string mount, string userPass)
            {
                // The ReceiveTimeout of 5000 ms makes a stalled Read throw instead of waiting
                // forever.
                TcpClient client = new TcpClient("127.0.0.1", Port);
                client.ReceiveTimeout = 5000;
                string request = "GET /" + mount + " HTTP/1.1\r\nAuthorization: Basic "
                    + Convert.ToBase64String(Encoding.ASCII.GetBytes(userPass)) + "\r\n\r\n";
                byte[] bytes = Encoding.ASCII.GetBytes(request);
                client.GetStream().Write(bytes, 0, bytes.Length);
                byte[] reply = new byte["ICY 200 OK\r\n\r\n".Length];
                // Read may return fewer bytes than asked, so the loop keeps reading until all
                // fourteen bytes of the expected reply are filled.
                for (int n = 0; n < reply.Length; ) n += client.GetStream().Read(reply, n, reply.Length - n);
                Assert.Equal("ICY 200 OK\r\n\r\n", Encoding.ASCII.GetString(reply));
                return client;
            }

            public void Dispose()
            {
                // Kill throws InvalidOperationException when the process has already exited, and
                // that is ignored. WaitForExit then makes sure it has ended before the handle is
                // disposed.
                try { process.Kill(); } catch (InvalidOperationException) { }
                process.WaitForExit();
                process.Dispose();
            }
        }
    }
}
