/*
 * Checks the window as it first appears: the Chinese title and labels, an empty log, and the port
 * combo filled from SERIAL_PORTS, or a message in the log when no port is configured.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TORTEDOR.Tests
{
    public class StartTests
    {
        [Fact]
        public void WindowComesUpInChineseWithThePortList()
        {
            using (var ui = new FormDriver("COM4=5021,COM3=5020"))
            {
                Assert.True(ui.Form.Visible);
                Assert.Contains("数字采集器测试软件", ui.Form.Text);
                Assert.Equal("串口号：", ui.Text("lbeComPortNo"));
                Assert.Equal("打开串口", ui.Text("btnComCtrl"));
                // The names come out sorted even though COM4 is listed first, and the first one is
                // selected.
                Assert.Equal(new[] { "COM3", "COM4" }, ui.Get<ComboBox>("cbxSerialPort").Items.Cast<string>());
                Assert.Equal("COM3", ui.Text("cbxSerialPort"));
                Assert.Equal("", ui.Log);
            }
            using (var ui = new FormDriver(null))
            {
                Assert.Empty(ui.Get<ComboBox>("cbxSerialPort").Items);
                // With no ports, the log holds just the message, with no line break.
                Assert.Equal("找不到可用串口", ui.Log);
            }
        }
    }
}
