/*
 * Drives each module operation through the real window against a collector served over loopback,
 * then checks the bytes logged as Tx and Rx, the value boxes and the labels. The replies show
 * FormDriver.WithCollector's plain numbers as the channels' 32-bit counts, and its options as the
 * module's address and identity. Each test first clicks btnComCtrl to open COM3. Request pumps
 * until an Rx line appears, so a false result means no reply was logged. Requests are Modbus RTU
 * frames: address, function, register, count or value, then the CRC.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TORTEDOR.Tests
{
    /// <summary>The window's work with the module, each through the real window and the collector stand-in.</summary>
    public class ModuleTests
    {
        /// <summary>
        /// These are the buttons that send a request, including the port button; continuous reading
        /// must disable all of them and give them back when it stops.
        /// </summary>
        static readonly string[] Requests = { "btnComCtrl", "btnSetAddr", "btnSetBaudrate", "btnReadDevice", "btnReadRand", "btnReadInput", "btnRand0", "btnRand7", "btnRead0", "btnRead7" };

        [Fact]
        public void LanguageSwitchesLabelsAndButtons()
        {
            using (var ui = new FormDriver(null))
            {
                ui.Select("cbxLanguage", 1);
                Assert.Contains("Digital Collector Test Software", ui.Form.Text);
                Assert.Equal("Serial Port:", ui.Text("lbeComPortNo"));
                Assert.Equal("Current Device Address:", ui.Text("lbeCurrentDeviceAddr"));
                Assert.Equal("Open", ui.Text("btnComCtrl"));
                Assert.Equal("Device Identify", ui.Text("btnReadDevice"));
                Assert.Equal("Write", ui.Text("btnSetBaudrate"));
                Assert.Equal("Change", ui.Text("btnRand7"));
                Assert.Equal("Read", ui.Text("btnRead7"));
                Assert.Equal("Continue", ui.Text("btnReadContinue"));
                Assert.Equal("Measured Value", ui.Text("grbValue"));
                Assert.Equal("Clear", ui.Text("btnClear"));
                Assert.Equal("语言：", ui.Text("lbeLanguage"));
                ui.Select("cbxLanguage", 0);
                Assert.Equal("打开串口", ui.Text("btnComCtrl"));
                Assert.Equal("量程", ui.Text("grbRand"));
                Assert.Equal("Language:", ui.Text("lbeLanguage"));
            }
        }

        [Fact]
        public void RequestsGoToTheCurrentAddressOnly()
        {
            // The collector answers only at address 2, and its channel 0 count 4194304 appears as
            // 00 40 00 00 in the reply.
            using (var ui = FormDriver.WithCollector("4194304", "4194304", "--addr", "2"))
            {
                ui.Click("btnComCtrl");
                // Index 1 selects address 02, as the first Tx byte shows.
                ui.Select("cbxDeviceAddr", 1);
                Assert.True(ui.Request("btnRead0"));
                // Function 04 reads two registers from register 0, one 32-bit count per channel;
                // 4194304 of 8388607 is half the 10 V full scale, so 5.000.
                Assert.StartsWith("Tx:02 04 00 00 00 02 71 F8 \r\nRx:02 04 04 00 40 00 00 C9 50", ui.Log);
                Assert.Equal("5.000", ui.Text("tbxValue0"));
                ui.Select("cbxDeviceAddr", 2);
                // Index 2 selects address 03, where nothing answers: the request for channel 1
                // starts at register 2, no Rx follows and the value box stays empty.
                Assert.False(ui.Request("btnRead1"));
                Assert.EndsWith("Tx:03 04 00 02 00 02 D1 E9 \r\n", ui.Log);
                Assert.Equal("", ui.Text("tbxValue1"));
            }
        }

        /// <summary>
        /// Clicking btnReadDevice shows the in-progress text at once; the helper pumps until the
        /// label changes, for up to 30 s, and returns the final text.
        /// </summary>
        static string Identify(FormDriver ui)
        {
            ui.Click("btnReadDevice");
            Assert.Equal("设备识别中......", ui.Text("lbeDeviceInfo"));
            ui.PumpUntil(() => !ui.Text("lbeDeviceInfo").StartsWith("设备识别中"), 30000);
            return ui.Text("lbeDeviceInfo");
        }

        [Fact]
        public void IdentifyShowsTheModuleOrFails()
        {
            // The module sits at address 5 with baud code 6, hardware type 17, hardware version 2
            // and software version 3.
            using (var ui = FormDriver.WithCollector("--addr", "5", "--baud", "6", "--type", "17", "--hw", "2", "--sw", "3"))
            {
                ui.Click("btnComCtrl");
                ui.Select("cbxDeviceAddr", 4);
                // Index 4 selects address 5; hardware type 17 is shown in hex as 11, and baud code
                // 6 as 57600,8,1,NONE.
                Assert.Equal("设备地址：05 硬件类型：11 硬件版本：02 软件版本：03 串口：57600,8,1,NONE", Identify(ui));
                // Identification sends function A1 to address 00 and takes the reply from address
                // 05, whose data 00 05 repeats the address read from register 0x1388.
                Assert.Contains("Tx:00 A1 13 88 00 01 F8 AC \r\nRx:05 03 02 00 05 ", ui.Log);
                // Each further identity field has its own register: 0x1389, then 0x1770 to 0x1772.
                foreach (string register in new[] { "13 89", "17 70", "17 71", "17 72" })
                {
                    Assert.Contains("Tx:00 A1 " + register + " 00 01 ", ui.Log);
                }
                // A module at another address answers, but from that address: not taken.
                ui.Select("cbxDeviceAddr", 0);
                // Index 0 is address 01, but the reply still comes from 05.
                Assert.Equal("设备识别失败", Identify(ui));
                // The module is taken away: the port cannot be reopened at the next rate.
                ui.Collector.Stop();
                Assert.Equal("设备识别失败", Identify(ui));
                // The attempt logs Error and leaves the port closed, so the button shows the open
                // text again.
                Assert.Contains("Error\r\n", ui.Log);
                Assert.Equal("打开串口", ui.Text("btnComCtrl"));
            }
        }

        [Fact]
        public void WriteAddressMovesTheModule()
        {
            // Channel 1 holds -4194304, which reads back as -5.000.
            using (var ui = FormDriver.WithCollector("0", "-4194304"))
            {
                ui.Click("btnComCtrl");
                // Index 6 writes the value 7, the index plus one, to register 0x1388 with function
                // 06; the module echoes the frame unchanged.
                ui.Select("cbxSetAddr", 6);
                Assert.True(ui.Request("btnSetAddr"));
                Assert.Equal("Tx:01 06 13 88 00 07 4C A6 \r\nRx:01 06 13 88 00 07 4C A6 \r\n", ui.Log);
                // The module has left address 1, so a read there gets no reply.
                Assert.False(ui.Request("btnRead1"));
                ui.Select("cbxDeviceAddr", 6);
                Assert.True(ui.Request("btnRead1"));
                Assert.Equal("-5.000", ui.Text("tbxValue1"));
            }
        }

        [Fact]
        public void WriteBaudRateIsReportedByIdentify()
        {
            using (var ui = FormDriver.WithCollector())
            {
                ui.Click("btnComCtrl");
                // Index 7 writes code 7 itself, not the index plus one, to register 0x1389.
                ui.Select("cbxSetBaudRate", 7);
                Assert.True(ui.Request("btnSetBaudrate"));
                Assert.Equal("Tx:01 06 13 89 00 07 1D 66 \r\nRx:01 06 13 89 00 07 1D 66 \r\n", ui.Log);
                // Identify then reports code 7 as 115200.
                Assert.EndsWith("串口：115200,8,1,NONE", Identify(ui));
            }
        }

        [Fact]
        public void ReadRangesFillsCombosAndUnits()
        {
            using (var ui = FormDriver.WithCollector())
            {
                ui.Click("btnComCtrl");
                // Each pass writes range code n+1 for channel n and then resets the combo to 0, so
                // only the later read can set the combos back.
                for (int channel = 1; channel < 6; channel++)
                {
                    ui.Select("cbxRandCh" + channel, channel);
                    Assert.True(ui.Request("btnRand" + channel));
                    ui.Select("cbxRandCh" + channel, 0);
                }
                Assert.True(ui.Request("btnReadRand"));
                // Function 03 reads eight holding registers, one range code each: 1 to 6 for
                // channels 0 to 5, and the default 1 for channels 6 and 7.
                Assert.Contains("Tx:01 03 00 00 00 08 44 0C \r\nRx:01 03 10 00 01 00 02 00 03 00 04 00 05 00 06 00 01 00 01 ", ui.Log);
                // Each combo index is the code minus one.
                Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 0, 0 }, Enumerable.Range(0, 8).Select(i => ui.Get<ComboBox>("cbxRandCh" + i).SelectedIndex));
                // The unit follows the code: codes 1, 2 and 4 are volts, code 3 is milliamps, and
                // codes 5 and 6 are millivolts.
                Assert.Equal(new[] { "V", "V", "mA", "V", "mV", "mV", "V", "V" }, Enumerable.Range(0, 8).Select(i => ui.Text("lbeUnit" + i)));
            }
        }

        [Fact]
        public void ChangeWritesTheChannelsRangeCode()
        {
            using (var ui = FormDriver.WithCollector())
            {
                ui.Click("btnComCtrl");
                ui.Select("cbxRandCh7", 4);
                // Index 4 writes code 5 to register 7, the channel's own number, with function 06.
                Assert.True(ui.Request("btnRand7"));
                Assert.Equal("Tx:01 06 00 07 00 05 F8 08 \r\nRx:01 06 00 07 00 05 F8 08 \r\n", ui.Log);
            }
        }

        [Fact]
        public void ReadOneChannelShowsItsScaledValue()
        {
            // Channels 0 to 3 hold the counts 1, 2, 3 and -2097152.
            using (var ui = FormDriver.WithCollector("1", "2", "3", "-2097152"))
            {
                ui.Click("btnComCtrl");
                Assert.True(ui.Request("btnRead3"));
                // Channel 3 starts at register 6; -2097152 arrives as FF E0 00 00 and is a quarter
                // of the 10 V full scale, so -2.500.
                Assert.StartsWith("Tx:01 04 00 06 00 02 91 CA \r\nRx:01 04 04 FF E0 00 00 ", ui.Log);
                Assert.Equal("-2.500", ui.Text("tbxValue3"));
                // Only the requested channel's box is filled.
                Assert.Equal("", ui.Text("tbxValue2"));
            }
        }

        /// <summary>
        /// Each count shows as count / 8388607 × 10 to three places at the default range: 838861
        /// gives 1.000, 7549747 gives 9.000, and -1 gives 0.000 with no minus sign.
        /// </summary>
        static readonly string[] Counts = { "8388607", "-8388607", "4194304", "838861", "0", "-1", "7549747", "-419431" };
        static readonly string[] Values = { "10.000", "-10.000", "5.000", "1.000", "0.000", "0.000", "9.000", "-0.500" };

        static string[] Boxes(FormDriver ui) => Enumerable.Range(0, 8).Select(i => ui.Text("tbxValue" + i)).ToArray();

        [Fact]
        public void ReadAllShowsEightValues()
        {
            using (var ui = FormDriver.WithCollector(Counts))
            {
                ui.Click("btnComCtrl");
                Assert.True(ui.Request("btnReadInput"));
                // Function 04 reads 16 registers from register 0, two per channel; the 32 data
                // bytes begin with 007FFFFF and FF800001, the first two counts.
                Assert.StartsWith("Tx:01 04 00 00 00 10 F1 C6 \r\nRx:01 04 20 00 7F FF FF FF 80 00 01 ", ui.Log);
                Assert.Equal(Values, Boxes(ui));
            }
        }

        /// <summary>
        /// Counts the scans sent as the all-channel request to address 01.
        /// </summary>
        static int ScanCount(FormDriver ui) => ui.Log.Split(new[] { "Tx:01 04 00 00 00 10" }, System.StringSplitOptions.None).Length - 1;

        [Fact]
        public void ContinuousReadingRepeatsUntilStopOrSilence()
        {
            using (var ui = FormDriver.WithCollector(Counts))
            {
                ui.Click("btnComCtrl");
                ui.Click("btnReadContinue");
                Assert.Equal("停止", ui.Text("btnReadContinue"));
                // While reading runs, the button shows the stop text and every request button is
                // disabled.
                Assert.All(Requests, name => Assert.False(ui.Get<Button>(name).Enabled));
                // Two scans and two replies show that the request repeats.
                Assert.True(ui.PumpUntil(() => ScanCount(ui) >= 2 && ui.RxCount >= 2, 4000));
                // The extra pump lets the timer ticks parse and show the last reply.
                ui.Pump(300);
                Assert.Equal(Values, Boxes(ui));

                ui.Click("btnReadContinue");
                Assert.Equal("连续读", ui.Text("btnReadContinue"));
                Assert.All(Requests, name => Assert.True(ui.Get<Button>(name).Enabled));
                int stopped = ScanCount(ui);
                ui.Pump(1500);
                // No scan goes out in the 1.5 s after stopping.
                Assert.Equal(stopped, ScanCount(ui));

                // The module stops answering: the scan stops after one unanswered request and the
                // buttons come back.
                ui.Click("btnReadContinue");
                // Switching to address 02 mid-run sends the scan where nothing answers.
                ui.Select("cbxDeviceAddr", 1);
                Assert.True(ui.PumpUntil(() => ui.Log.Contains("Tx:02 04 00 00 00 10"), 2000));
                ui.Pump(2500);
                // The snapshot is taken after 2.5 s of silence; an unchanged log 1.5 s later shows
                // no further request went out.
                string silent = ui.Log;
                ui.Pump(1500);
                Assert.Equal(silent, ui.Log);
                Assert.Equal("连续读", ui.Text("btnReadContinue"));
                Assert.All(Requests, name => Assert.True(ui.Get<Button>(name).Enabled));
            }
        }

        [Fact]
        public void LogShowsTrafficClearsAndRefusesAClosedPort()
        {
            using (var ui = FormDriver.WithCollector("4194304"))
            {
                ui.Click("btnComCtrl");
                Assert.True(ui.Request("btnRead0"));
                // The request's CRC goes out as 71 CB, and the reply carries 00 40 00 00, the
                // count 4194304.
                Assert.Equal("Tx:01 04 00 00 00 02 71 CB \r\nRx:01 04 04 00 40 00 00 FA 50 \r\n", ui.Log);
                ui.Click("btnClear");
                Assert.Equal("", ui.Log);
                ui.Click("btnComCtrl");
                // The refusal is checked in English after the port is closed; the log holds only
                // the message, with no Tx.
                ui.Select("cbxLanguage", 1);
                ui.Click("btnRead0");
                Assert.Equal("A serial port is not open.\r\n", ui.Log);
            }
        }
    }
}
