// Stand-in for the 8-channel analog input module (the "collector") that the form tests; the
// module is a device and is not here. It answers, over loopback TCP (see ../SerialPort.cs), the
// Modbus RTU requests that the form sends, from a state given on its command line:
//   Collector.exe PORT [COUNT0 ... COUNT7] [--addr N] [--baud N] [--type N] [--hw N] [--sw N]
// COUNTn is channel n's signed raw count, 8388607 being full scale. It takes one connection at a
// time and prints each frame in and out as hex.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Stubs
{
    public class Collector
    {
        private readonly TcpListener listener;
        private TcpClient connection;
        private byte address = 1;
        private ushort baudCode = 3;
        private ushort hardwareType = 1;
        private ushort hardwareVersion = 1;
        private ushort softwareVersion = 1;
        private readonly ushort[] ranges = { 1, 1, 1, 1, 1, 1, 1, 1 };
        private readonly int[] counts = new int[8];

        public Collector(string[] args)
        {
            listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            int channel = 0;
            for (int i = 1; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--addr": address = byte.Parse(args[++i]); break;
                    case "--baud": baudCode = ushort.Parse(args[++i]); break;
                    case "--type": hardwareType = ushort.Parse(args[++i]); break;
                    case "--hw": hardwareVersion = ushort.Parse(args[++i]); break;
                    case "--sw": softwareVersion = ushort.Parse(args[++i]); break;
                    default: counts[channel++] = int.Parse(args[i]); break;
                }
            }
        }

        /// <summary>The TCP port it listens on (a free one when 0 was given).</summary>
        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
            if (connection != null)
            {
                connection.Close();
            }
        }

        private void Serve()
        {
            while (true)
            {
                try
                {
                    connection = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                try
                {
                    NetworkStream stream = connection.GetStream();
                    // Requests are read as fixed 8-byte frames, which fits the 0x03, 0x04 and 0x06
                    // requests answered here. Modbus RTU frames are instead bounded by line
                    // silence, so in this stub a request of any other length shifts every frame
                    // after it.
                    byte[] request = new byte[8];
                    while (ReadFrame(stream, request))
                    {
                        Print("in ", request);
                        byte[] reply = Answer(request);
                        if (reply != null)
                        {
                            Print("out", reply);
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException)
                {
                }
                connection.Close();
            }
        }

        private static bool ReadFrame(Stream stream, byte[] frame)
        {
            for (int got = 0, n; got < frame.Length; got += n)
            {
                n = stream.Read(frame, got, frame.Length - got);
                if (n == 0)
                {
                    return false;
                }
            }
            return true;
        }

        private byte[] Answer(byte[] request)
        {
            ushort crc = Crc(request, 6);
            if (request[6] != (byte)crc || request[7] != (byte)(crc >> 8))
            {
                return null;
            }
            int register = request[2] << 8 | request[3];
            int value = request[4] << 8 | request[5];
            if (request[0] == 0 && request[1] == 0xA1)
            {
                // Identify: answered from the module's own address, as a one-register 0x03 read.
                return Reply(0x03, register, 1, Holding);
            }
            if (request[0] != address)
            {
                return null;
            }
            switch (request[1])
            {
                case 0x03:
                    return Reply(0x03, register, value, Holding);
                case 0x04:
                    return Reply(0x04, register, value, Input);
                case 0x06:
                    if (register < 8) ranges[register] = (ushort)value;
                    if (register == 0x1388) address = (byte)value;
                    if (register == 0x1389) baudCode = (ushort)value;
                    return (byte[])request.Clone();
            }
            // Any other function code gets no reply in this stub. The Modbus standard has the
            // server answer with an illegal-function exception.
            return null;
        }

        private ushort Holding(int register)
        {
            switch (register)
            {
                case 0x1388: return address;
                case 0x1389: return baudCode;
                case 0x1770: return hardwareType;
                case 0x1771: return hardwareVersion;
                case 0x1772: return softwareVersion;
            }
            // In this stub, registers not listed read as 0. The Modbus standard calls for an
            // illegal-data-address exception there.
            return register < 8 ? ranges[register] : (ushort)0;
        }

        /// <summary>Register 2i holds the high 16 bits of channel i's count, 2i+1 the low 16.</summary>
        private ushort Input(int register)
        {
            if (register >= 16)
            {
                return 0;
            }
            int count = counts[register / 2];
            return (ushort)(register % 2 == 0 ? count >> 16 : count);
        }

        private byte[] Reply(byte function, int first, int number, Func<int, ushort> read)
        {
            byte[] reply = new byte[5 + 2 * number];
            reply[0] = address;
            reply[1] = function;
            reply[2] = (byte)(2 * number);
            for (int i = 0; i < number; i++)
            {
                ushort value = read(first + i);
                reply[3 + 2 * i] = (byte)(value >> 8);
                reply[4 + 2 * i] = (byte)value;
            }
            ushort crc = Crc(reply, reply.Length - 2);
            reply[reply.Length - 2] = (byte)crc;
            reply[reply.Length - 1] = (byte)(crc >> 8);
            return reply;
        }

        /// <summary>CRC-16/Modbus: start 0xFFFF, reflected polynomial 0xA001; sent low byte first.</summary>
        private static ushort Crc(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)(crc >> 1 ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }

        private static void Print(string direction, byte[] frame)
        {
            Console.WriteLine(direction + ": " + BitConverter.ToString(frame).Replace('-', ' '));
        }

        public static void Main(string[] args)
        {
            Collector collector = new Collector(args);
            collector.Start();
            Console.WriteLine("Collector stand-in at address " + collector.address + " on 127.0.0.1:" + collector.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
