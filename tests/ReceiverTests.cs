using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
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
    }
}
