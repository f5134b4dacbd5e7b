// Stand-in for System.IO.Ports.SerialPort on Mono, whose SerialPort never raises DataReceived
// and cannot open a pseudo-terminal. PortName is opened as a path relative to the working
// directory, as Mono does ("COM3" is ./COM3): there the receiver stand-in links the device end
// of its pseudo-terminal, already in raw mode. A reader thread raises DataReceived whenever
// bytes arrive. Only the members the program uses are here.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort : Component
    {
        [StructLayout(LayoutKind.Sequential)]
        struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        static extern int open(string path, int flags);
        [DllImport("libc")]
        static extern int close(int fd);
        [DllImport("libc", SetLastError = true)]
        static extern int read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)]
        static extern int write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")]
        static extern int poll(ref PollFd fds, UIntPtr nfds, int timeout);

        const int O_RDWR = 2;
        const int O_NOCTTY = 0x100;
        const short POLLIN = 1;

        readonly object sync = new object();
        readonly List<byte> received = new List<byte>();
        int fd = -1;
        // Each Open starts a reader of its own; a reader whose generation has passed stops
        // without reading, so a port opened again is read by its new reader only.
        int generation;

        public SerialPort()
        {
        }

        public SerialPort(IContainer container)
        {
            container.Add(this);
        }

        public event SerialDataReceivedEventHandler DataReceived;

        public int BaudRate { get; set; } = 9600;
        public Parity Parity { get; set; } = Parity.None;
        public int DataBits { get; set; } = 8;
        public StopBits StopBits { get; set; } = StopBits.One;
        public Handshake Handshake { get; set; } = Handshake.None;
        public string PortName { get; set; } = "COM1";
        public int ReadTimeout { get; set; } = -1;
        public int WriteTimeout { get; set; } = -1;

        public bool IsOpen
        {
            get { return fd >= 0; }
        }

        public int BytesToRead
        {
            get { lock (sync) { return received.Count; } }
        }

        /// <summary>
        /// The serial device links named COMn in the working directory.
        /// </summary>
        public static string[] GetPortNames()
        {
            List<string> names = new List<string>();
            foreach (string path in Directory.GetFiles(Directory.GetCurrentDirectory(), "COM*"))
            {
                string name = Path.GetFileName(path);
                if (Regex.IsMatch(name, @"^COM\d+$"))
                {
                    names.Add(name);
                }
            }
            names.Sort();
            return names.ToArray();
        }

        public void Open()
        {
            if (IsOpen)
            {
                throw new InvalidOperationException("The port is already open.");
            }
            int opened = open(Path.Combine(Directory.GetCurrentDirectory(), PortName), O_RDWR | O_NOCTTY);
            if (opened < 0)
            {
                throw new IOException("No such port: " + PortName);
            }
            lock (sync)
            {
                received.Clear();
                fd = opened;
                generation++;
            }
            int mine = generation;
            Thread reader = new Thread(() => ReadLoop(opened, mine));
            reader.IsBackground = true;
            reader.Start();
        }

        void ReadLoop(int handle, int mine)
        {
            byte[] buffer = new byte[4096];
            while (true)
            {
                PollFd pollFd = new PollFd { fd = handle, events = POLLIN };
                int count = 0;
                int ready = poll(ref pollFd, (UIntPtr)1, 100);
                lock (sync)
                {
                    if (mine != generation || fd != handle)
                    {
                        return;
                    }
                    if (ready <= 0)
                    {
                        continue;
                    }
                    count = read(handle, buffer, (IntPtr)buffer.Length);
                    if (count > 0)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            received.Add(buffer[i]);
                        }
                    }
                }
                if (count <= 0)
                {
                    // The other end has gone (poll reports a hang-up at once): wait instead of
                    // spinning until the port is closed.
                    Thread.Sleep(100);
                    continue;
                }
                SerialDataReceivedEventHandler handler = DataReceived;
                // Mono's SerialDataReceivedEventArgs cannot be built outside System.dll; the
                // program's handlers read the port itself and never use the argument.
                if (handler != null)
                {
                    handler(this, null);
                }
            }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (sync)
            {
                int n = Math.Min(count, received.Count);
                received.CopyTo(0, buffer, offset, n);
                received.RemoveRange(0, n);
                return n;
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!IsOpen)
            {
                throw new InvalidOperationException("The port is closed.");
            }
            byte[] part = new byte[count];
            Array.Copy(buffer, offset, part, 0, count);
            if (write(fd, part, (IntPtr)count) != count)
            {
                throw new IOException("Write failed on " + PortName);
            }
        }

        public void WriteLine(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text + "\n");
            Write(bytes, 0, bytes.Length);
        }

        public void Close()
        {
            lock (sync)
            {
                if (fd >= 0)
                {
                    close(fd);
                    fd = -1;
                }
                generation++;
            }
        }

        protected override void Dispose(bool disposing)
        {
            Close();
            base.Dispose(disposing);
        }
    }
}
