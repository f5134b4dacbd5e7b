using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;


namespace TALRENIA
{
    public partial class Realmonitor : Form
    {
        /// <summary>
        /// Callback signature for passing a status string to a method that updates controls on the
        /// form's UI thread.
        /// </summary>
        private delegate void SetTextCallback(string text);
    }
}
