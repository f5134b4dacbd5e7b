using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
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
    /// <summary>
    /// The RTK screen's receiver port (受信機ポート, the Com form) and connection (接続), against
    /// stubs/receiver.py on a pseudo-terminal linked as COM3 beside the tests.
    /// </summary>
    public class ReceiverTests
    {
        // The stand-in's position, and its plane coordinates in zone IX (GSI's formula).
        const string Position = "--lat 35.6581 --lon 139.7454 --height 60.0";
        const double PlaneX = -37928.445, PlaneY = -7961.679;

        /// <summary>A GGA sentence as the receiver sends it, at 35°40.8'N plus the given minutes.</summary>
        static string Gga(string time, double minutes, int quality)
        {
            return "$GPGGA," + time + "," + (3540.8 + minutes).ToString("0.0000") + ",N,13946.2000,E," + quality + ",12,0.8,40.000,M,36.700,M,1.0,0000*7B\r\n";
        }

        /// <summary>
        /// 受信機ポート opens the Com form, which lists the stand-in's port; the entry it saves is
        /// the one Realmonitor reads when it connects, and the form shows it when opened again.
        /// </summary>
        [Fact]
        public void PortFormSavesTheEntryTheScreenConnectsTo()
        {
            Process receiver = StartReceiver("COM3", Position);
            Realmonitor real = OpenRealmonitor("rx_port", null);
            Com com = null, again = null;
            try
            {
                Control<ToolStripMenuItem>(real, "BTN_port").PerformClick();
                com = Application.OpenForms.OfType<Com>().First();
                ComboBox list = Control<ComboBox>(com, "CMB_com");
                Assert.Equal("COMポート", com.Text);
                Assert.Equal(new object[] { "Communications Port (COM3)" }, list.Items.Cast<object>());
                list.SelectedIndex = 0;
                Control<Button>(com, "BTN_save").PerformClick();
                Call(real, "ListRead_com");
                again = new Com();

                Assert.True(com.IsDisposed);
                Assert.Equal("Communications Port (COM3)", Get(real, "comname"));
                Assert.Equal("Communications Port (COM3)", Control<ComboBox>(again, "CMB_com").Text);
            }
            finally
            {
                foreach (Form f in new Form[] { com, again }) if (f != null) { ((Form)Get(f, "Msg_box")).Dispose(); f.Dispose(); }
                Discard(real);
                StopReceiver(receiver, "COM3");
            }
        }

        /// <summary>
        /// 接続 configures the stand-in through GNSS_set to its end, and its GGA then gives the
        /// plane X/Y of its position in the site's zone and the solution on the screen.
        /// </summary>
        [Fact]
        public void ConnectConfiguresTheReceiverAndShowsItsPosition()
        {
            Process receiver = StartReceiver("COM3", Position);
            Realmonitor real = OpenRealmonitor("rx_connect", "Communications Port (COM3)");
            try
            {
                List<string> shown = Dialogs(() =>
                {
                    Connect(real);
                    WaitFor(() => Control<Label>(real, "LAB_coment").Text.Contains("RTKFix"), 30000);
                });

                Assert.Empty(shown);
                Assert.True((bool)Get(real, "kekka"));
                Assert.Equal(PlaneX, (double)Get(real, "NMEAGGA_x"), 0.005);
                Assert.Equal(PlaneY, (double)Get(real, "NMEAGGA_y"), 0.005);
                Assert.Contains("RTKFix 衛星数=8", Control<Label>(real, "LAB_coment").Text);
            }
            finally
            {
                Discard(real);
                StopReceiver(receiver, "COM3");
            }
        }

        /// <summary>A stored entry without "(COMn)" is refused before any port is opened.</summary>
        [Fact]
        public void EntryWithoutComNameIsRefused()
        {
            Realmonitor real = OpenRealmonitor("rx_bad", "COM3");
            try
            {
                Control<ComboBox>(real, "CMB_kansoku_houhou").Text = "VRS(自動)";
                Control<ComboBox>(real, "CMB_sagyou").Text = "単点観測";
                Button connect = Control<Button>(real, "BTN_setsuzoku");
                bool wasYellow = false;
                List<string> shown = Dialogs(() =>
                {
                    connect.PerformClick();
                    WaitFor(() => (wasYellow |= connect.BackColor == Color.Yellow) && connect.BackColor != Color.Yellow, 10000);
                });

                Assert.Equal(new[] { "コムポートが無効です。" }, shown);
                object port = Get(real, "serialPort1");
                Assert.False((bool)port.GetType().GetProperty("IsOpen").GetValue(port));
            }
            finally
            {
                Discard(real);
            }
        }

        /// <summary>
        /// With 点検 on, the first RTKFix is kept and the receiver's RTK reset; further RTKFix
        /// sentences (18 m away) are not the second position: that is the first RTKFix after the
        /// fix was lost, here at the first position again.
        /// </summary>
        [Fact]
        public void FixCheckTakesTheSecondPositionOnlyAfterTheFixWasLost()
        {
            string[] settings = SettingLines();
            settings[20] = "する";
            Realmonitor real = OpenRealmonitor("rx_check", null, settings);
            try
            {
                List<string> shown = Dialogs(() =>
                {
                    foreach (string gga in new[] { Gga("012345.00", 0, 4), Gga("012346.00", 0.01, 4), Gga("012347.00", 0.01, 4), Gga("012348.00", 0, 5), Gga("012349.00", 0, 4) })
                        Call(real, "Datahyouji", gga);
                });

                Assert.Equal(new[] { "Dx=0.000\r\nDy=0.000\r\nDh=0.000\r\n" }, shown);
            }
            finally
            {
                Discard(real);
            }
        }

        /// <summary>
        /// 記録 of 2 epochs at 1 s (4 s allowed), the receiver's sentences read by the screen's
        /// receive path: with both epochs it asks to save; when the time runs out with one epoch
        /// (after a full session) or none, it says so, keeps nothing and 記録 is ready again.
        /// </summary>
        [Fact]
        public void RecordingThatRunsOutOfTimeSaysSoAndKeepsNothing()
        {
            Process receiver = StartReceiver("COM3", Position);
            string[] settings = SettingLines();
            settings[12] = "2";
            Realmonitor real = OpenRealmonitor("rx_timeout", "Communications Port (COM3)", settings);
            try
            {
                Control<ComboBox>(real, "CMB_NO").Text = "1";
                Control<ComboBox>(real, "CMB_meisyou").Text = "P1";
                Button rec = Control<Button>(real, "BTN_rec");
                List<string> shown = Dialogs(() =>
                {
                    Connect(real);
                    WaitFor(() => rec.Enabled, 5000);
                    StopReceiver(receiver, "COM3");
                    receiver = null;
                    foreach (int epochs in new[] { 2, 1, 0 })
                    {
                        rec.PerformClick();
                        for (int i = 0; i < epochs; i++) Call(real, "Datahyouji", Gga("01234" + i + ".00", 0, 4));
                        WaitFor(() => rec.BackColor != Color.Yellow, 15000);
                    }
                }, DialogResult.No);

                string timeUp = "時間内に全エポックを受信できなかったため終了します。";
                Assert.Equal(3, shown.Count);
                Assert.StartsWith("解の種類=RTKFix", shown[0]);
                Assert.Equal(new[] { timeUp, timeUp }, shown.Skip(1));
                Assert.False((bool)Get(real, "rec_bool"));
            }
            finally
            {
                Discard(real);
                if (receiver != null) StopReceiver(receiver, "COM3");
            }
        }

        /// <summary>
        /// A REFSTATION reply whose second line is cut short gives no base position, and the next
        /// full reply is read.
        /// </summary>
        [Fact]
        public void RefstationAfterACutShortOneIsRead()
        {
            Realmonitor real = OpenRealmonitor("rx_ref", null);
            try
            {
                string head = "<OK\r\n<REFSTATION COM1 0 80.0 FINESTEERING 2300 1000.000 02000000 4e60 16809\r\n";
                try { Call(real, "Datahyouji", head + "< 00000000\r\n"); }
                catch (IndexOutOfRangeException) { }
                Call(real, "Datahyouji", head + "< 00000000 -3959000.5 3350000.25 3705000.125 0 RTCMV3 \"0000\"\r\n");

                Assert.Equal(new[] { -3959000.5, 3350000.25, 3705000.125 },
                    new[] { "X", "Y", "Z" }.Select(a => (double)Get(real, "Base_ecef_" + a)));
            }
            finally
            {
                Discard(real);
            }
        }

        /// <summary>
        /// With TCP/IP output on, a chunk from the receiver that holds a sentence cut short (which
        /// fails to parse) still goes out to the output.
        /// </summary>
        [Fact]
        public void ChunkWithACutShortSentenceIsStillForwarded()
        {
            Process receiver = StartReceiver("COM3", Position + " --cut-gsv");
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Realmonitor real = OpenRealmonitor("rx_cut", "Communications Port (COM3)");
            File.WriteAllText(Root + "work/rx_cut/conf_com_gaibu_in.ini", "2\r\n\r\n127.0.0.1\r\n" + ((IPEndPoint)listener.LocalEndpoint).Port + "\r\n", Sjis);
            TcpClient accepted = null;
            try
            {
                string got = "";
                Dialogs(() =>
                {
                    Connect(real);
                    Control<Button>(real, "BTN_setsuzoku_gaibu").PerformClick();
                    if (!WaitFor(() => listener.Pending(), 5000)) return;
                    accepted = listener.AcceptTcpClient();
                    byte[] buffer = new byte[4096];
                    WaitFor(() =>
                    {
                        while (accepted.Available > 0) got += Encoding.ASCII.GetString(buffer, 0, accepted.GetStream().Read(buffer, 0, buffer.Length));
                        return got.Contains("$GPGSV,2\r\n");
                    }, 5000);
                });

                Assert.Contains("$GPGSV,2\r\n", got);
            }
            finally
            {
                Call(real, "Setuzoku_out_gaibu");
                Discard(real);
                if (accepted != null) accepted.Close();
                listener.Stop();
                StopReceiver(receiver, "COM3");
            }
        }

        /// <summary>
        /// 外部出力接続 to a TCP/IP host name that cannot be resolved fails like a refused connect:
        /// after the retries the screen says so and is usable again.
        /// </summary>
        [Fact]
        public void UnknownOutputHostSaysSoAndEnablesTheScreen()
        {
            Process receiver = StartReceiver("COM3", Position);
            Realmonitor real = OpenRealmonitor("rx_host", "Communications Port (COM3)");
            File.WriteAllText(Root + "work/rx_host/conf_com_gaibu_in.ini", "2\r\n\r\nno-such-host.invalid\r\n5017\r\n", Sjis);
            try
            {
                List<string> shown = Dialogs(() =>
                {
                    Connect(real);
                    Control<Button>(real, "BTN_setsuzoku_gaibu").PerformClick();
                    WaitFor(() => real.Enabled, 30000);
                });

                Assert.Equal(new[] { "外部接続(TCP/IP)できません。\r\n(Address・Port を確認し、受信側のポートが解放されているか確認してください)" }, shown);
                Assert.True(real.Enabled);
            }
            finally
            {
                Discard(real);
                StopReceiver(receiver, "COM3");
            }
        }
    }
}
