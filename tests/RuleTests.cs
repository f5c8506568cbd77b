/*
 * Checks three rules below the window's controls: the CRC byte order, which replies the form
 * takes, and how each range scales a count. The reply test uses its own loopback peer with
 * scripted bytes. The scaling test writes the form's private arrays and calls UpdateInputValue
 * directly, with no port open.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace TORTEDOR.Tests
{
    /// <summary>The rules the window's work rests on: the CRC, which replies are taken, the scaling.</summary>
    public class RuleTests
    {
        [Fact]
        public void CrcGoesOutLowByteFirst()
        {
            using (var ui = new FormDriver(null))
            {
                // For 01 03 00 00 00 01 the Modbus frame ends 84 0A, and the returned value holds
                // those bytes in that order, the CRC's low byte first.
                Assert.Equal((ushort)0x840A, ui.Call("ModbusCRC16", new byte[] { 0x01, 0x03, 0x00, 0x00, 0x00, 0x01 }, 6));
            }
        }

        /// <summary>A peer on a free port that answers each 8-byte request with the next reply.</summary>
        static TcpListener Peer(params string[] replies)
        {
            // Port 0 lets the system pick a free port; the test reads it back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    var request = new byte[8];
                    // The trailing empty reply makes the peer read one more request and send
                    // nothing before the connection is disposed.
                    foreach (string reply in replies.Concat(new[] { "" }))
                    {
                        stream.Read(request, 0, request.Length);
                        byte[] bytes = reply.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(b => Convert.ToByte(b, 16)).ToArray();
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        [Fact]
        public void RepliesFromAnotherAddressAreDroppedAndBadOnesReported()
        {
            // The replies, in order: a good frame from address 02, the same data from 01 with its
            // last CRC byte wrong, and an exception frame for function 04.
            TcpListener peer = Peer("02 04 04 00 40 00 00 C9 50", "01 04 04 00 40 00 00 FA 51", "01 84 02 C2 C1");
            using (var ui = new FormDriver("COM3=" + ((IPEndPoint)peer.LocalEndpoint).Port))
            {
                ui.Select("cbxLanguage", 1);
                ui.Click("btnComCtrl");
                Assert.True(ui.Request("btnRead0"));
                // The reply from 02 is logged but dropped without a message.
                Assert.EndsWith("Rx:02 04 04 00 40 00 00 C9 50 \r\n", ui.Log);
                ui.Click("btnClear");
                Assert.True(ui.Request("btnRead0"));
                // The last byte 51 instead of 50 fails the CRC check and is reported.
                Assert.EndsWith("Rx:01 04 04 00 40 00 00 FA 51 \r\nData cannot be identified!\r\n", ui.Log);
                ui.Click("btnClear");
                Assert.True(ui.Request("btnRead0"));
                // The exception reply 84 02 gets the same report, and the box stays empty.
                Assert.EndsWith("Rx:01 84 02 C2 C1 \r\nData cannot be identified!\r\n", ui.Log);
                Assert.Equal("", ui.Text("tbxValue0"));
            }
            peer.Stop();
        }

        [Fact]
        public void EachRangeScalesToItsFullScale()
        {
            using (var ui = new FormDriver(null))
            {
                ushort[] gain = ui.Get<ushort[]>("Gain");
                int[] count = ui.Get<int[]>("RegValue");
                for (int i = 0; i < 6; i++)
                {
                    gain[i] = (ushort)(i + 1);
                    count[i] = -4194304;
                }
                // With the flag set, UpdateInputValue fills every channel box from the arrays, as
                // the assert shows.
                ui.Set("isQueryMulti", true);
                ui.Call("UpdateInputValue");
                // -4194304 is half the full count, so each value is half the range's full scale:
                // codes 1 to 6 give 10, 5, 20, 1, 500 and 150.
                Assert.Equal(new[] { "-5.000", "-2.500", "-10.000", "-0.500", "-250.000", "-75.000" },
                    Enumerable.Range(0, 6).Select(i => ui.Text("tbxValue" + i)));
            }
        }
    }
}
