using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static TALRENIA.Tests.TestSupport;

namespace TALRENIA.Tests
{
    public class RealmonitorTests
    {
        /// <summary>
        /// Home's リアルタイム観測 button opens the RTK screen after the demo version's notice and
        /// hides the menu; closing the screen shows the home menu again.
        /// </summary>
        [Fact]
        public void HomeButtonOpensTheScreenAndClosingReturnsHome()
        {
            string dir = Site("real");
            File.WriteAllText(dir + "data_zahyou.txt", "", Sjis);
            Home home = new Home();
            home.Show();
            List<string> shown = Dialogs(() => Control<Button>(home, "BTN_Real").PerformClick());
            Realmonitor real = Application.OpenForms.OfType<Realmonitor>().FirstOrDefault();
            bool homeVisible = home.Visible;
            Home back = null;
            if (real != null)
            {
                Assert.Equal("リアルタイム観測", real.Text);
                real.Close();
                Discard(real);
                back = Application.OpenForms.OfType<Home>().FirstOrDefault(h => h != home && h.Visible);
            }
            home.Dispose();
            if (back != null) back.Dispose();

            Assert.Equal(new[] { "デモ版のため5分でアプリが終了します" }, shown);
            Assert.NotNull(real);
            Assert.False(homeVisible);
            Assert.NotNull(back);
        }

        /// <summary>画面保存 writes a JPEG of the screen into the site's SCS folder.</summary>
        [Fact]
        public void CaptureIsSavedIntoTheSiteScsFolder()
        {
            Realmonitor real = OpenRealmonitor("capture", null);
            Control<Button>(real, "BTN_cap").PerformClick();
            Discard(real);

            string[] saved = Directory.GetFiles(Root + "work/capture/SCS", "SCR_UTC_*.jpg");
            Assert.Single(saved);
            byte[] head = File.ReadAllBytes(saved[0]).Take(2).ToArray();
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, head);
        }

        /// <summary>
        /// 記録 on the receiver stand-in's RTKFix, answered はい: 「カウントアップなし」 leaves No and
        /// 名称 as they are, 「カウントダウン」 takes one off each.
        /// </summary>
        [Fact]
        public void RecordCountsOnlyAsChosen()
        {
            Process receiver = StartReceiver("COM3");
            Realmonitor real = OpenRealmonitor("rec_count", "Communications Port (COM3)");
            try
            {
                Control<ComboBox>(real, "CMB_NO").Text = "5";
                Control<ComboBox>(real, "CMB_meisyou").Text = "P5";
                Button rec = Control<Button>(real, "BTN_rec");
                List<string> kept = new List<string>();
                List<string> shown = Dialogs(() =>
                {
                    Connect(real);
                    WaitFor(() => rec.Enabled, 5000);
                    foreach (string count in new[] { "カウントアップなし", "カウントダウン" })
                    {
                        Control<ComboBox>(real, "CMB_countupdw").Text = count;
                        rec.PerformClick();
                        WaitFor(() => rec.BackColor != Color.Yellow, 15000);
                        kept.Add(Control<ComboBox>(real, "CMB_NO").Text + " " + Control<ComboBox>(real, "CMB_meisyou").Text);
                    }
                }, DialogResult.Yes);

                Assert.Equal(2, shown.Count(t => t == "デモ版の為記録されません。"));
                Assert.Equal(new[] { "5 P5", "4 P4" }, kept);
            }
            finally
            {
                Discard(real);
                StopReceiver(receiver, "COM3");
            }
        }

        /// <summary>
        /// A GGA, a GSV cycle and a GSA from the receiver, read by the screen's own receive path on
        /// the serial reader's thread, reach the sky plot opened from 天空図: the position values,
        /// the satellite table (handed over when the next cycle starts) and the used satellites
        /// (handed over at the next cycle's GSA). Its timer then shows them.
        /// </summary>
        [Fact]
        public void ReceivedSentencesReachTheSkyPlot()
        {
            string dir = Site("sky");
            File.WriteAllText(dir + "data_zahyou.txt", "", Sjis);
            Realmonitor real = Open<Realmonitor>();
            real.Show();
            Control<ToolStripMenuItem>(real, "BTN_skyplot").PerformClick();
            Zahyouhyouji sky = (Zahyouhyouji)Get(real, "Zahyouhyouji_form");
            // What GNSS_set sets once the receiver has been set up; ReceiverTests connects to the
            // receiver stand-in itself.
            Set(real, "jikanhyouji", true);
            string gga = "$GPGGA,012345.00,3540.8000,N,13946.2000,E,4,12,0.8,40.000,M,36.700,M,1.0,0000*7B\r\n";
            string gsv = "$GPGSV,2,1,05,05,45,090,40,13,30,200,35,15,60,300,42,18,10,045,30*7E\r\n"
                       + "$GPGSV,2,2,05,24,75,150,45*4D\r\n";
            string gsa = "$GPGSA,M,3,05,13,15,24,,,,,,,,,1.5,0.8,1.2*34\r\n";
            Thread reader = new Thread(() => Call(real, "Datahyouji", gga + gsv + gsa + gga + gsv + gsa));
            reader.Start();
            WaitFor(() => !reader.IsAlive, 5000);
            WaitFor(() => Control<Label>(sky, "LBL_x").Text != "" && !sky.Nmea_RealToZahyou, 3000);

            string[] values = { sky.realgga_hour, sky.realgga_kai, sky.realgga_x, sky.realgga_y, sky.realgga_h, sky.realgga_hdop, sky.realgga_sat };
            int[] row5 = Enumerable.Range(0, 4).Select(i => sky.List_NMEA_GSV[5, i]).ToArray();
            int[] listed = Enumerable.Range(0, 200).Where(i => sky.List_NMEA_GSV[i, 0] != 0).ToArray();
            int[] used = Enumerable.Range(0, 200).Where(i => sky.NMEA_GSA[i]).ToArray();
            string shownX = Control<Label>(sky, "LBL_x").Text;
            bool visible = sky.Visible, redrawPending = sky.Nmea_RealToZahyou;
            string title = sky.Text;
            sky.Dispose();
            real.Close();
            Discard(real);
            foreach (Home h in Application.OpenForms.OfType<Home>().ToList()) h.Dispose();

            Assert.True(visible);
            Assert.Equal("天空図", title);
            // Zone IX plane coordinates of 35.68N 139.77E (Gauss-Krüger, GRS80): X -35500.534, Y -5732.774.
            Assert.Equal(new[] { "10:23:45.00", "RTKFix", "-35500.534", "-5732.774", "76.700", "0.8", "12" }, values);
            Assert.Equal(new[] { 5, 40, 45, 90 }, row5);
            Assert.Equal(new[] { 5, 13, 15, 18, 24 }, listed);
            Assert.Equal(new[] { 5, 13, 15, 24 }, used);
            Assert.Equal("-35500.534", shownX);
            Assert.False(redrawPending);
        }

        /// <summary>With no site chosen yet (config/conf_genba.ini empty) the RTK screen still opens.</summary>
        [Fact]
        public void ScreenOpensWithoutASite()
        {
            Directory.CreateDirectory(Root + "config");
            File.WriteAllText(Root + "config/conf_genba.ini", "", Sjis);
            Realmonitor real = Open<Realmonitor>();
            real.Show();
            bool visible = real.Visible;
            Discard(real);

            Assert.True(visible);
        }

        /// <summary>
        /// ▲ or ▼ pressed beside an emptied antenna height box starts it again from 0.000.
        /// </summary>
        [Theory]
        [InlineData("BTN_UP")]
        [InlineData("BTN_Down")]
        public void AntennaHeightStepFromAnEmptyBoxStartsAtZero(string name)
        {
            Realmonitor real = OpenRealmonitor("antenna", null);
            TextBox height = Control<TextBox>(real, "TBX_Antenna_H");
            Button step = Control<Button>(real, name);
            MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            height.Text = "";
            Call(step, "OnMouseDown", press);
            string shown = height.Text;
            Call(step, "OnMouseUp", press);
            Pump(300);
            Discard(real);

            Assert.Equal("0.000", shown);
        }

        /// <summary>
        /// 音声 checked while connected for 単点観測 says nothing; choosing 点誘導 with the task's ▼
        /// button then starts the guidance voice.
        /// </summary>
        [Fact]
        public void VoiceStartsWhenGuidanceIsChosenLater()
        {
            Process receiver = StartReceiver("COM3");
            Realmonitor real = OpenRealmonitor("voice", "Communications Port (COM3)");
            TextWriter console = Console.Out;
            StringWriter spoken = new StringWriter();
            try
            {
                Dialogs(() =>
                {
                    Connect(real);
                    Console.SetOut(TextWriter.Synchronized(spoken));
                    Control<CheckBox>(real, "CBX_onsei").Checked = true;
                    Pump(2500);
                    Control<Button>(real, "BTN_CMB_sagyou").PerformClick();
                    WaitFor(() => spoken.ToString().Contains("[spoken]"), 15000);
                });

                Assert.Equal("点誘導", Control<ComboBox>(real, "CMB_sagyou").Text);
                Assert.Contains("[spoken]", spoken.ToString());
            }
            finally
            {
                Console.SetOut(console);
                Discard(real);
                StopReceiver(receiver, "COM3");
            }
        }

        /// <summary>
        /// NTRIP接続 to a caster host name that does not resolve: reported and retried as a failed
        /// connection.
        /// </summary>
        [Fact]
        public void UnresolvableCasterIsRetriedAsAFailedConnection()
        {
            string shown = null;
            WithNtrip("caster.invalid", 2101, (real, ntrip) =>
            {
                ntrip.PerformClick();
                shown = Control<Label>(real, "LAB_coment").Text;
                ntrip.PerformClick();
            });

            Assert.Equal("TCP失敗1 インターネット接続確認", shown);
        }

        /// <summary>
        /// NTRIP接続 pressed again to disconnect while a refused connection waits to retry: no
        /// retry reaches the caster afterwards.
        /// </summary>
        [Fact]
        public void DisconnectDuringTheRetryWaitStopsTheRetry()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            TcpListener caster = new TcpListener(IPAddress.Loopback, port);
            bool reached = false;
            WithNtrip("127.0.0.1", port, (real, ntrip) =>
            {
                ntrip.PerformClick();
                ntrip.PerformClick();
                caster.Start();
                new Thread(() => { try { caster.AcceptTcpClient().Close(); reached = true; } catch { } }) { IsBackground = true }.Start();
                Pump(7000);
            });
            caster.Stop();

            Assert.False(reached);
        }

        /// <summary>The screen connected to the receiver stand-in, with the given caster in its settings.</summary>
        static void WithNtrip(string caster, int port, Action<Realmonitor, Button> act)
        {
            string[] settings = SettingLines();
            settings[28] = caster;
            settings[29] = port.ToString();
            Process receiver = StartReceiver("COM3");
            Realmonitor real = OpenRealmonitor("ntrip", "Communications Port (COM3)", settings);
            try
            {
                Dialogs(() =>
                {
                    Connect(real);
                    act(real, Control<Button>(real, "BTN_NTRIP"));
                });
            }
            finally
            {
                Discard(real);
                StopReceiver(receiver, "COM3");
            }
        }
    }
}
