using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static TALRENIA.Tests.TestSupport;

namespace TALRENIA.Tests
{
    /// <summary>外部出力ポート選択: the ComGaibu form and the RTK screen's output to another device.</summary>
    public class ComGaibuTests
    {
        /// <summary>
        /// 外部出力ポート opens ComGaibu; with both outputs checked it saves type 3 and the entries,
        /// and the RTK screen's ListRead_com_gaibu reads back exactly those.
        /// </summary>
        [Fact]
        public void SavedSettingsAreWhatTheRtkScreenReads()
        {
            // The null port argument matches this test starting no receiver.
            Realmonitor real = OpenRealmonitor("gaibu_save", null);
            Control<ToolStripMenuItem>(real, "BTN_port_gaibu").PerformClick();
            ComGaibu form = Application.OpenForms.OfType<ComGaibu>().First();
            try
            {
                ComboBox list = Control<ComboBox>(form, "CMB_com");
                // A ComboBox selects only an item present in Items, so the port name is added
                // first; the saved name is later compared against it.
                list.Items.Add("Communications Port (COM12)");
                list.SelectedItem = "Communications Port (COM12)";
                Control<CheckBox>(form, "CHK_serial").Checked = true;
                Control<CheckBox>(form, "CHK_tcp").Checked = true;
                Control<TextBox>(form, "TBX_adress").Text = "127.0.0.1";
                Control<TextBox>(form, "TBX_port").Text = "5017";
                List<string> shown = Dialogs(() => Control<Button>(form, "BTN_save").PerformClick());
                // Rereading here makes the fields checked below reflect the file just saved rather
                // than what the screen held before.
                real.ListRead_com_gaibu();

                Assert.Equal(new[] { "保存しました。" }, shown);
                Assert.Equal("3", Get(real, "gaibu_type"));
                Assert.Equal("Communications Port (COM12)", Get(real, "gaibu_com_name"));
                Assert.Equal("127.0.0.1", Get(real, "gaibu_tcp_adress"));
                Assert.Equal("5017", Get(real, "gaibu_tcp_port"));
            }
            finally
            {
                form.Dispose();
                Discard(real);
            }
        }

        /// <summary>
        /// With TCP/IP output to a port where nothing listens, 外部出力接続 retries, then says so and
        /// enables the screen again.
        /// </summary>
        [Fact]
        public void FailedTcpOutputSaysSoAndEnablesTheScreen()
        {
            // Binding to port 0 lets the system pick a free port; stopping the listener right away
            // leaves nothing listening there, so the output connection is refused.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            Process receiver = StartReceiver("COM5");
            Realmonitor real = OpenRealmonitor("gaibu_fail", "Communications Port (COM5)");
            // Written after the screen opens, so the test relies on the file being read at connect
            // time: type 2, an empty line, the loopback address and the closed port.
            File.WriteAllText(Root + "work/gaibu_fail/conf_com_gaibu_in.ini", "2\r\n\r\n127.0.0.1\r\n" + port + "\r\n", Sjis);
            try
            {
                bool disabled = false;
                List<string> shown = Dialogs(() =>
                {
                    Connect(real);
                    Control<Button>(real, "BTN_setsuzoku_gaibu").PerformClick();
                    // Sampled right after the click and before WaitFor, to catch the screen
                    // disabled while it retries; the screen then has up to 20 seconds to enable
                    // itself again.
                    disabled = !real.Enabled;
                    WaitFor(() => real.Enabled, 20000);
                });

                Assert.True(disabled);
                Assert.Equal(new[] { "外部接続(TCP/IP)できません。\r\n(Address・Port を確認し、受信側のポートが解放されているか確認してください)" }, shown);
                Assert.True(real.Enabled);
            }
            finally
            {
                Discard(real);
                StopReceiver(receiver, "COM5");
            }
        }

        /// <summary>
        /// With TCP/IP output to a local listener, 接続 (the screen is usable again once the receiver
        /// is configured) then 外部出力接続 forwards the receiver stand-in's sentences to the listener.
        /// </summary>
        [Fact]
        public void TcpOutputForwardsTheReceiversStream()
        {
            Process receiver = StartReceiver("COM5");
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Unlike in the failure test, this listener stays open, so the screen's connection
            // shows up as pending.
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Realmonitor real = OpenRealmonitor("gaibu_tcp", "Communications Port (COM5)");
            File.WriteAllText(Root + "work/gaibu_tcp/conf_com_gaibu_in.ini", "2\r\n\r\n127.0.0.1\r\n" + port + "\r\n", Sjis);
            // Stays null when no client connected, so the finally block closes only an accepted
            // client.
            TcpClient accepted = null;
            try
            {
                string got = "";
                List<string> shown = Dialogs(() =>
                {
                    Connect(real);
                    Control<Button>(real, "BTN_setsuzoku_gaibu").PerformClick();
                    // If nothing connects within five seconds, the lambda returns early, got stays
                    // empty and the $GPGGA assertion fails.
                    if (!WaitFor(() => listener.Pending(), 5000)) return;
                    accepted = listener.AcceptTcpClient();
                    NetworkStream stream = accepted.GetStream();
                    byte[] buffer = new byte[4096];
                    WaitFor(() =>
                    {
                        while (stream.DataAvailable) got += Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length));
                        return got.Contains("$GPGGA");
                    }, 30000);
                });

                Assert.Empty(shown);
                Assert.Contains("$GPGGA", got);
            }
            finally
            {
                Call(real, "Setuzoku_out_gaibu");
                Discard(real);
                if (accepted != null) accepted.Close();
                listener.Stop();
                StopReceiver(receiver, "COM5");
            }
        }
    }
}
