using System;
using System.IO.Ports;
using System.Linq;
using Xunit;

namespace TORTEDOR.Tests
{
    public class StartTests
    {
        [Fact]
        public void WindowComesUpInChineseWithThePortList()
        {
            using (var ui = new FormDriver(null))
            {
                Assert.True(ui.Form.Visible);
                Assert.Contains("数字采集器测试软件", ui.Form.Text);
                Assert.Equal("串口号：", ui.Text("lbeComPortNo"));
                Assert.Equal("打开串口", ui.Text("btnComCtrl"));
                string[] ports = SerialPort.GetPortNames();
                Array.Sort(ports);
                Assert.Equal(ports, ui.Get<System.Windows.Forms.ComboBox>("cbxSerialPort").Items.Cast<string>());
            }
        }
    }
}
