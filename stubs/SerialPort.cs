// Stand-in for System.IO.Ports.SerialPort and the port's driver, compiled into the program where
// it does not run on Windows. Mono's own SerialPort cannot carry the form's traffic: its
// ReceivedBytesThreshold setter throws NotImplementedException, it never raises DataReceived and
// its Open fails on a pseudo-terminal. This class carries the port's bytes over a loopback TCP
// connection instead, as a serial device server does. The environment variable SERIAL_PORTS
// names the ports and their TCP ports, NAME=TCPPORT pairs split by commas (SERIAL_PORTS=COM3=5020).
// Line settings keep their values but do not travel. Only the members the form uses are here.
using System.ComponentModel;
using System.Net.Sockets;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort : Component
    {
        public const int InfiniteTimeout = -1;

        private TcpClient client;

        public SerialPort()
        {
        }

        public SerialPort(IContainer container)
        {
            container.Add(this);
        }

        public string PortName { get; set; } = "COM1";
        public int BaudRate { get; set; } = 9600;
        public int DataBits { get; set; } = 8;
        public StopBits StopBits { get; set; } = StopBits.One;
        public Parity Parity { get; set; } = Parity.None;
        public int ReadTimeout { get; set; } = InfiniteTimeout;
        public bool RtsEnable { get; set; }
        public int ReceivedBytesThreshold { get; set; } = 1;

        /// <summary>Raised from a background thread as soon as bytes wait, as a threshold of 1 does.</summary>
        public event SerialDataReceivedEventHandler DataReceived;

        public int BytesToRead
        {
            get { return client.Available; }
        }

        private static string[] Entries()
        {
            string ports = Environment.GetEnvironmentVariable("SERIAL_PORTS") ?? "";
            return ports.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public static string[] GetPortNames()
        {
            return Array.ConvertAll(Entries(), entry => entry.Split('=')[0].Trim());
        }

        public void Open()
        {
            string entry = Array.Find(Entries(), e => e.Split('=')[0].Trim() == PortName);
            if (entry == null)
            {
                throw new IOException("The port '" + PortName + "' does not exist.");
            }
            TcpClient connection = new TcpClient();
            try
            {
                connection.Connect("127.0.0.1", int.Parse(entry.Split('=')[1]));
            }
            catch (SocketException e)
            {
                connection.Close();
                throw new IOException("The port '" + PortName + "' cannot be opened.", e);
            }
            client = connection;
            new Thread(() => Watch(connection)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Raises DataReceived while bytes wait on this connection. Ends when the connection is
        /// closed, from either side; Close does not wait for it.
        /// </summary>
        private void Watch(TcpClient connection)
        {
            try
            {
                while (connection.Client.Poll(-1, SelectMode.SelectRead) && connection.Available > 0)
                {
                    SerialDataReceivedEventHandler handler = DataReceived;
                    if (handler != null && connection == client)
                    {
                        // SerialDataReceivedEventArgs has no public constructor; the form does not
                        // read it.
                        handler(this, null);
                    }
                    else
                    {
                        Thread.Sleep(10);
                    }
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException)
            {
            }
        }

        public void Close()
        {
            if (client != null)
            {
                client.Close();
                client = null;
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (client == null)
            {
                throw new InvalidOperationException("The port is closed.");
            }
            client.GetStream().Write(buffer, offset, count);
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            return client.GetStream().Read(buffer, offset, count);
        }

        public void DiscardInBuffer()
        {
            byte[] dropped = new byte[256];
            while (client.Available > 0)
            {
                client.GetStream().Read(dropped, 0, dropped.Length);
            }
        }
    }
}
