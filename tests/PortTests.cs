/*
 * Checks opening and closing COM3 from the window. The chosen line settings must reach the port
 * object, the setting combos must lock while the port is open and unlock after close, and the
 * status picture and button text must switch each way. Also checks the messages shown when no port
 * is configured and when a port's TCP endpoint refuses the connection.
 */
using System.Windows.Forms;
using Xunit;

namespace TORTEDOR.Tests
{
    public class PortTests
    {
        static readonly string[] Settings = { "cbxSerialPort", "cbxBaudRate", "cbxDataBits", "cbxStopBits", "cbxParity" };

        /// <summary>
        /// Reads a property of the form's private sp object by reflection, so the settings are
        /// checked on the port itself rather than on the combos.
        /// </summary>
        static object PortSetting(FormDriver ui, string name)
        {
            object sp = ui.Get<object>("sp");
            return sp.GetType().GetProperty(name).GetValue(sp);
        }

        [Fact]
        public void OpenUsesTheChosenSettingsAndLocksThemUntilClose()
        {
            using (var ui = FormDriver.WithCollector())
            {
                var status = ui.Get<PictureBox>("picComStatus");
                var off = status.Image;
                // Baud index 5 is 38400 and parity index 2 is Even, as the asserts below show.
                ui.Select("cbxBaudRate", 5);
                ui.Select("cbxParity", 2);
                ui.Click("btnComCtrl");
                Assert.Equal("关闭串口", ui.Text("btnComCtrl"));
                // Opening swaps the status image; NotSame compares instances, not pixels.
                Assert.NotSame(off, status.Image);
                Assert.Equal("COM3", PortSetting(ui, "PortName"));
                Assert.Equal(38400, PortSetting(ui, "BaudRate"));
                Assert.Equal(8, PortSetting(ui, "DataBits"));
                Assert.Equal("One", PortSetting(ui, "StopBits").ToString());
                Assert.Equal("Even", PortSetting(ui, "Parity").ToString());
                Assert.All(Settings, name => Assert.False(ui.Get<Control>(name).Enabled));

                var on = status.Image;
                ui.Click("btnComCtrl");
                Assert.Equal("打开串口", ui.Text("btnComCtrl"));
                Assert.NotSame(on, status.Image);
                Assert.All(Settings, name => Assert.True(ui.Get<Control>(name).Enabled));
                // Opening and closing log nothing.
                Assert.Equal("", ui.Log);
            }
        }

        [Fact]
        public void OpenRefusesNoPortAndAPortThatCannotOpen()
        {
            using (var ui = new FormDriver(null))
            {
                ui.Select("cbxLanguage", 1);
                ui.Click("btnComCtrl");
                Assert.EndsWith("Serial port is not set!\r\n", ui.Log);
            }
            // The collector is started and stopped at once, so its port number is known but
            // nothing listens there.
            var collector = FormDriver.StartCollector();
            collector.Stop();
            using (var ui = new FormDriver("COM3=" + collector.Port))
            {
                ui.Select("cbxLanguage", 1);
                ui.Click("btnComCtrl");
                // The refused connection shows this message, and the button and the port combo
                // stay as they were before the click.
                Assert.Equal("Invalid serial port!\r\n", ui.Log);
                Assert.Equal("Open", ui.Text("btnComCtrl"));
                Assert.True(ui.Get<Control>("cbxSerialPort").Enabled);
            }
        }
    }
}
