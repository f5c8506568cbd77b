/*
 * Runs a Windows Forms test panel that talks Modbus RTU over one serial port to an eight-channel
 * acquisition device. It reads measured values, reads and writes each channel's range, writes the
 * device address and baud code, and identifies the device. Frame builders write a request into the
 * shared TxBuf, set TxLen and call SendMessage. The port's receive handler copies each reply into
 * RxBuf and sets isRxFinish. A 100 ms timer callback, marshalled onto the UI thread, parses that
 * reply in ReadInputScan, refreshes the display, times out requests, drives continuous scanning
 * and steps identification. A request must leave QueryInputAddr, isQueryMulti, isQueryGainFlag or
 * QueryRegAddr set before the next tick so the parser knows how to read the reply.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Timers;

namespace TORTEDOR
{
    public partial class TORTEDOR :Form
    {
        #region RegDef
        #endregion
        #region GlobalVariables
        /// <summary>
        /// Every send, receive and port reset in this class goes through this port. Its settings
        /// come from SetPortSetting when the port is opened by hand, or from SerialPortReset during
        /// identification.
        /// </summary>
        private SerialPort sp = new SerialPort();
        /// <summary>
        /// Holds the latest reply burst as copied by sp_DataReceived; ReadInputScan reads only its
        /// first RxLen bytes, and bytes past RxLen are left from older replies.
        /// </summary>
        byte[] RxBuf=new byte[256];
        /// <summary>
        /// Each frame builder overwrites this from index 0 and sets TxLen before calling
        /// SendMessage, which logs TxBuf and TxLen; a frame of 8 + 2×n bytes must fit its 128
        /// bytes.
        /// </summary>
        byte[] TxBuf=new byte[128];
        /// <summary>
        /// Slave address put in byte 0 of most requests and compared with byte 0 of every reply. It
        /// is set to the combo index plus one, or from the low byte of register 0x1388 during
        /// identification.
        /// </summary>
        private byte DeviceAddr = 1;
        /// <summary>
        /// Baud code: 0–7 index the eight rates 1200 through 115200, and DisplayDeviceInfo also
        /// reads 8–15 as the same rates with even parity. The default 3 (9600) matches the initial
        /// cbxBaudRate selection.
        /// </summary>
        private byte BaudRate = 0x03;
        /// <summary>
        /// Address value that btnSetAddr writes to register 0x1388, kept at combo index plus one so
        /// it lies in 1–247.
        /// </summary>
        private byte DeviceAddrSet = 1;
        /// <summary>
        /// Baud code 0–7 that btnSetBaudrate writes to register 0x1389.
        /// </summary>
        private byte BaudRateSet = 0x03;
        /// <summary>
        /// Range code per channel as last read from holding registers 0–7. Codes 1–6 are used as
        /// index code−1 into the range combos, sDisUnit and the scale table in UpdateInputValue.
        /// </summary>
        private ushort[] Gain=new ushort[8];
        /// <summary>
        /// Range codes picked in the eight range combos, each combo index plus one, which the
        /// per-channel change buttons write to holding register 0–7.
        /// </summary>
        private ushort[] GainSet=new ushort[8];
        /// <summary>
        /// Raw 32-bit reading per channel, assembled big-endian from four reply bytes by
        /// ReadInputScan and scaled by UpdateInputValue.
        /// </summary>
        private int[] RegValue = new int[8];
        /// <summary>
        /// Scaled reading per channel, shown with three decimals.
        /// </summary>
        private double[] DisValue = new double[8];
        /// <summary>
        /// Filled from RxBuf[3] by ReadInputScan for each channel it decodes.
        /// </summary>
        private byte[] KpFlag = new byte[8];
        /// <summary>
        /// Byte count of the latest reply burst.
        /// </summary>
        private int RxLen;
        /// <summary>
        /// Byte count of the frame now in TxBuf.
        /// </summary>
        private int TxLen;
        /// <summary>
        /// Filled from register 0x1770 during identification and shown in hex by DisplayDeviceInfo;
        /// 1221 and 1222 take registers 0x1771 and 0x1772 the same way.
        /// </summary>
        private ushort HardwareType=1;
        private ushort HardwareVer=1;
        private ushort SoftwareVer=1;
        
        /// <summary>
        /// Used as index 0 or 1 into every two-entry string array, so it must stay 0 or 1;
        /// cbxLanguage has exactly two entries.
        /// </summary>
        private byte gLanguageType=0;  //language type 0:chinese,1:english
        /// <summary>
        /// Bits 0–4 are set as replies for registers 0x1388, 0x1389, 0x1770, 0x1771 and 0x1772
        /// arrive. The timer picks the next query from the running values 0, 1, 3, 7 and 15, and
        /// treats 31 as complete.
        /// </summary>
        private byte IdentifyMark;  //identify mark
        /// <summary>
        /// Step of the continuous scan; only step 0 is handled, so each scan sends one 16-register
        /// read.
        /// </summary>
        private byte gQueryInputStep = 0;
        private byte SetGainAddr;  //set gain Addr
        private byte QueryGainAddr; //query gain addr
        /// <summary>
        /// Channel 0–7 whose two-register reply ReadInputScan and UpdateInputValue handle when
        /// isQueryMulti is false.
        /// </summary>
        private byte QueryInputAddr;  //query input addr
        /// <summary>
        /// Register asked for by the last identification query. The reply carries no register
        /// address, so ReadInputScan uses this to decide which field the value fills.
        /// </summary>
        private ushort QueryRegAddr;

        /// <summary>
        /// The counters below count 100 ms timer ticks and act once they pass 10, that is on the
        /// eleventh tick, about 1.1 s.
        /// </summary>
        private int gTimeTickScan;
        private int gTimeTickSend;
        private int gTimeTickIdentity;
        /// <summary>
        /// Number of identification steps taken; identification gives up once it reaches 20.
        /// </summary>
        private int gIdentifyTimeCount;
        private int gTimeTick1S;

        /// <summary>
        /// True only while sp is open; the timer does nothing while it is false, and SendMessage
        /// refuses to write.
        /// </summary>
        private bool isPortOpen = false;
        /// <summary>
        /// True once the combo settings have been copied to sp. It is cleared on close or on a
        /// failed open so the next open reads the combos again.
        /// </summary>
        private bool isSetProperty = false;
        /// <summary>
        /// Set by the receive thread and consumed by the timer, which then parses RxBuf; this hands
        /// each reply from the port thread to the UI thread.
        /// </summary>
        private bool isRxFinish = false;
        /// <summary>
        /// Set by SendMessage and cleared when bytes arrive, so while it stays true the timer
        /// counts ticks toward a no-reply timeout.
        /// </summary>
        private bool isNoReturn = false;
        /// <summary>
        /// True while continuous reading runs; the timer then sends a full read about every 1.1 s,
        /// and the other request buttons stay disabled.
        /// </summary>
        private bool isContinueScan = false;
        private bool isIdentitySuccess = false;
        /// <summary>
        /// Marks an outstanding request for the timeout count; cleared when a reply is parsed or
        /// after 11 ticks without one.
        /// </summary>
        private bool isSending = false;
        /// <summary>
        /// True while identification runs; the timer then steps through baud rates and registers,
        /// and skips its no-reply timeout count.
        /// </summary>
        private bool isIdentityEN = false;
        /// <summary>
        /// Tells the parser whether an input-register reply holds all eight channels (16 registers)
        /// or only channel QueryInputAddr (2 registers).
        /// </summary>
        private bool isQueryMulti;
        /// <summary>
        /// Set by the parser so the next tick redraws the eight readings; 1248 does the same for
        /// the range combos and unit labels.
        /// </summary>
        private bool updateVinFlag;
        private bool updateRangeFlag;
        private bool setModbusFlag;
        private bool isSetAddrFlag;
        private bool isSetGainFlag;
        /// <summary>
        /// Set after a range read is sent, so only a holding-register reply that follows one is
        /// decoded into Gain.
        /// </summary>
        private bool isQueryGainFlag;

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so timeout marshals all its
        /// work onto the UI thread with Invoke.
        /// </summary>
        System.Timers.Timer tmr = new System.Timers.Timer(100); //100ms

        /// <summary>
        /// Each array holds the Chinese text at index 0 and the English text at index 1, selected
        /// by gLanguageType.
        /// </summary>
        string[] sAppName = new string[] { "LORDARO 数字采集器测试软件V2.0.0", "LORDARO Digital Collector Test Software V2.0.0" };
        string[] sSerialPort =new string[] {"串口号：", "Serial Port:" };
        string[] sBaudRate = new string[] { "波特率：", "BaudRate:" };
        string[] sDataBits = new string[] { "数据位：", "Data Bits:" };
        string[] sStopBits = new string[] { "停止位：", "Stop Bits:" };
        string[] sParityBits = new string[] { "校验位：", "Parity Bits" };
        string[] sOpenCom = new string[] { "打开串口","Open"};
        string[] sCloseCom = new string[] { "关闭串口", "Close" };
        string[] sCurrentDeviceAddr = new string[] { "当前设备地址：", "Current Device Address:" };
        string[] sDeviceAddrSet = new string[] { "设备地址：", "Device Address:" };
        string[] sBaudRateSet = new string[] { "波特率：", "Baudrate:" };
        string[] sWriteTo=new string[] {"写入", "Write" };
        string[] sDeviceIdentify = new string[] { "设备识别", "Device Identify" };
        string[] sInputStatus=new string[]{"I/O输入状态：","I/O Input Status:"};
        string[] sReadFrom = new string[] { "读取", "Read" };
        string[] sContinueScan = new string[] { "连续读", "Continue" };
        /// <summary>
        /// This array is in the reverse order, so the label reads in English while Chinese is
        /// selected and in Chinese while English is selected.
        /// </summary>
        string[] sLanguage = new string[] { "Language:", "语言：" };
        string[] sOutputStatus = new string[] { "I/O输出控制：", "I/O Output Control:" };
        string[] sOutputCtrl = new string[] { "输出", "out" };
        string[] sClear = new string[] { "清除", "Clear" };
        string[] sErrorTips = new string[] { "错误提示", "Error" };
        string[] sNotFoundSerialPort = new string[] { "找不到可用串口", "Can't find the available serial port!" };
        string[] sSerialPortNotSetting=new string[] {"串口未设置","Serial port is not set!" };
        string[] sSerialPortInvaild = new string[] { "串口无效", "Invalid serial port!" };
        string[] sDataCannotIdentify=new string[]{"数据无法识别","Data cannot be identified!"};
        string[] sDataReceiveError = new string[] { "数据接收出错","Data reception error!"};
        string[] sErrorWhenSend = new string[] { "发送数据时出错","Error occured when send data!" };
        string[] sErrorWhenClose = new string[] { "关闭串口时出错","Error occured when close" };
        string[] sNoDataReturn = new string[] { "下位机无响应", "No response!" };
        string[] sDeviceInfo = new string[] { "设备信息：", "Device Infomation:" };
        string[] sDeviceIdentifyFail = new string[] { "设备识别失败", "Equipment identification failure!" };
        string[] sSerialPortIsClosed = new string[] { "串口未打开","A serial port is not open."};
        string[] sDeviceIdentifing = new string[] { "设备识别中......", "Reading the device information." };
        string[] sSetting = new string[] { "设置", "Setting" };
        string[] sDeviceType = new string[] { "设备类型：", "Device Type:" };
        string[] sModbusMode = new string[] { "协议模式：", "Protocol Mode:" };
        string[] sChangeMode = new string[] { "切换到Modbus模式", "Change To Modbus" };
        string[] sChange = new string[] { "修改", "Change" };
        string[] sRand = new string[] { "量程", "Range" };
        string[] sMeasureValue = new string[] { "测量值", "Measured Value" };
        string[] sStopRead = new string[] { "停止", "Stop" };
        /// <summary>
        /// Unit per range code minus one, in the same order as the range combo entries: ±10V, ±5V,
        /// ±20mA, ±1V, ±500mV, ±150mV.
        /// </summary>
        string[] sDisUnit = new string[] { "V", "V", "mA", "V", "mV", "mV" };
        #endregion
        /// <summary>
        /// ApplicationInit runs before the window handle exists, so the combo handlers it triggers
        /// skip their IsHandleCreated branch. DeviceAddr, BaudRate and GainSet therefore keep their
        /// field defaults, which match the initial selections, and LanguageLoad must be called
        /// directly.
        /// </summary>
        public TORTEDOR()
        {
            InitializeComponent();
            ApplicationInit();
            LanguageLoad();
        }
        /// <summary>
        /// Retexts the window title, labels and buttons from the string arrays at gLanguageType.
        /// The port button is always given the open text, whatever the port state.
        /// </summary>
        private void LanguageLoad()
        {
            this.Text = sAppName[gLanguageType];       
            lbeComPortNo.Text = sSerialPort[gLanguageType];
            lbeBaudRate.Text = sBaudRate[gLanguageType];
            lbeDataBits.Text = sDataBits[gLanguageType];
            lbeStopBits.Text = sStopBits[gLanguageType];
            lbeParityBits.Text = sParityBits[gLanguageType];
            lbeCurrentDeviceAddr.Text = sCurrentDeviceAddr[gLanguageType];
            lbeDeviceAddrSet.Text = sDeviceAddrSet[gLanguageType];
            lbeBaudRateSet.Text = sBaudRateSet[gLanguageType];
            lbeLanguage.Text = sLanguage[gLanguageType];
            lbeDeviceInfo.Text=sDeviceInfo[gLanguageType];
            btnComCtrl.Text = sOpenCom[gLanguageType];
            btnSetAddr.Text = sWriteTo[gLanguageType];
            btnSetBaudrate.Text=sWriteTo[gLanguageType];
            btnClear.Text = sClear[gLanguageType];
            btnReadDevice.Text = sDeviceIdentify[gLanguageType];
            btnRand0.Text = sChange[gLanguageType];
            btnRand1.Text = sChange[gLanguageType];
            btnRand2.Text = sChange[gLanguageType];
            btnRand3.Text = sChange[gLanguageType];
            btnRand4.Text = sChange[gLanguageType];
            btnRand5.Text = sChange[gLanguageType];
            btnRand6.Text = sChange[gLanguageType];
            btnRand7.Text = sChange[gLanguageType];
            btnRead0.Text = sReadFrom[gLanguageType];
            btnRead1.Text = sReadFrom[gLanguageType];
            btnRead2.Text = sReadFrom[gLanguageType];
            btnRead3.Text = sReadFrom[gLanguageType];
            btnRead4.Text = sReadFrom[gLanguageType];
            btnRead5.Text = sReadFrom[gLanguageType];
            btnRead6.Text = sReadFrom[gLanguageType];
            btnRead7.Text = sReadFrom[gLanguageType];
            btnReadRand.Text = sReadFrom[gLanguageType];
            btnReadInput.Text = sReadFrom[gLanguageType];
            btnReadContinue.Text = sContinueScan[gLanguageType];
            gSetting.Text = sSetting[gLanguageType];
            grbRand.Text = sRand[gLanguageType];
            grbValue.Text = sMeasureValue[gLanguageType];
        }
        /// <summary>
        /// Starts the 100 ms timer and fills every combo. In each list the index maps to a device
        /// value: address = index + 1, baud code = index, range code = index + 1.
        /// </summary>
        private void ApplicationInit()
        {
            // The timer is enabled before the form has a handle; timeout tests IsHandleCreated, so
            // ticks before the window shows do nothing.
            tmr.Elapsed += new ElapsedEventHandler(timeout);
            tmr.AutoReset = true;
            tmr.Enabled = true;
            //串口初始化
            //设备地址
            for (int i = 1; i <= 247; i++)
            {
                // Index i−1 holds address i in hex, for example i = 10 gives "0x0A" at index 9, so
                // the address handlers add one to the index.
                cbxDeviceAddr.Items.Add("0x" + i.ToString("X2"));
                cbxSetAddr.Items.Add("0x" + i.ToString("X2"));
            }
            cbxDeviceAddr.SelectedIndex = 0;
            cbxSetAddr.SelectedIndex = 0;
            //波特率
            cbxBaudRate.Items.Add("1200");
            cbxBaudRate.Items.Add("2400");
            cbxBaudRate.Items.Add("4800");
            cbxBaudRate.Items.Add("9600");
            cbxBaudRate.Items.Add("19200");
            cbxBaudRate.Items.Add("38400");
            cbxBaudRate.Items.Add("57600");
            cbxBaudRate.Items.Add("115200");
            // Index 3 is "9600", the rate for baud code 3.
            cbxBaudRate.SelectedIndex = 0x03;
            cbxSetBaudRate.Items.Add("1200");
            cbxSetBaudRate.Items.Add("2400");
            cbxSetBaudRate.Items.Add("4800");
            cbxSetBaudRate.Items.Add("9600");
            cbxSetBaudRate.Items.Add("19200");
            cbxSetBaudRate.Items.Add("38400");
            cbxSetBaudRate.Items.Add("57600");
            cbxSetBaudRate.Items.Add("115200");
            cbxSetBaudRate.SelectedIndex = 0x03;
            //数据位
            cbxDataBits.Items.Add("8");
            cbxDataBits.SelectedIndex = 0;
            //停止位
            cbxStopBits.Items.Add("1");
            cbxStopBits.SelectedIndex = 0;
            //校验位
            cbxParity.Items.Add("NONE");
            cbxParity.Items.Add("ODD");
            cbxParity.Items.Add("EVEN");
            cbxParity.SelectedIndex = 0;
            //language
            cbxLanguage.Items.Add("简体中文");
            cbxLanguage.Items.Add("English");
            cbxLanguage.SelectedIndex = 0;
            //串口查询
            try
            {
                // The names are sorted as strings, so "COM10" comes before "COM2".
                string[] sPortCom = SerialPort.GetPortNames();
                Array.Sort(sPortCom);
                //串口
                cbxSerialPort.Items.AddRange(sPortCom);
                // With no ports the list is empty and this assignment throws
                // ArgumentOutOfRangeException; the catch reports that no port was found, and
                // CheckPortSetting later refuses to open.
                cbxSerialPort.SelectedIndex = 0;
            }
            catch 
            {
                tbxDisplay.Text += sNotFoundSerialPort[gLanguageType];
            }
            //量程
            cbxRandCh0.Items.Add("±10V");
            cbxRandCh0.Items.Add("±5V");
            cbxRandCh0.Items.Add("±20mA");
            cbxRandCh0.Items.Add("±1V");
            cbxRandCh0.Items.Add("±500mV");
            cbxRandCh0.Items.Add("±150mV");
            cbxRandCh0.SelectedIndex = 0;
            cbxRandCh1.Items.Add("±10V");
            cbxRandCh1.Items.Add("±5V");
            cbxRandCh1.Items.Add("±20mA");
            cbxRandCh1.Items.Add("±1V");
            cbxRandCh1.Items.Add("±500mV");
            cbxRandCh1.Items.Add("±150mV");
            cbxRandCh1.SelectedIndex = 0;
            cbxRandCh2.Items.Add("±10V");
            cbxRandCh2.Items.Add("±5V");
            cbxRandCh2.Items.Add("±20mA");
            cbxRandCh2.Items.Add("±1V");
            cbxRandCh2.Items.Add("±500mV");
            cbxRandCh2.Items.Add("±150mV");
            cbxRandCh2.SelectedIndex = 0;
            cbxRandCh3.Items.Add("±10V");
            cbxRandCh3.Items.Add("±5V");
            cbxRandCh3.Items.Add("±20mA");
            cbxRandCh3.Items.Add("±1V");
            cbxRandCh3.Items.Add("±500mV");
            cbxRandCh3.Items.Add("±150mV");
            cbxRandCh3.SelectedIndex = 0;
            cbxRandCh4.Items.Add("±10V");
            cbxRandCh4.Items.Add("±5V");
            cbxRandCh4.Items.Add("±20mA");
            cbxRandCh4.Items.Add("±1V");
            cbxRandCh4.Items.Add("±500mV");
            cbxRandCh4.Items.Add("±150mV");
            cbxRandCh4.SelectedIndex = 0;
            cbxRandCh5.Items.Add("±10V");
            cbxRandCh5.Items.Add("±5V");
            cbxRandCh5.Items.Add("±20mA");
            cbxRandCh5.Items.Add("±1V");
            cbxRandCh5.Items.Add("±500mV");
            cbxRandCh5.Items.Add("±150mV");
            cbxRandCh5.SelectedIndex = 0;
            cbxRandCh6.Items.Add("±10V");
            cbxRandCh6.Items.Add("±5V");
            cbxRandCh6.Items.Add("±20mA");
            cbxRandCh6.Items.Add("±1V");
            cbxRandCh6.Items.Add("±500mV");
            cbxRandCh6.Items.Add("±150mV");
            cbxRandCh6.SelectedIndex = 0;
            cbxRandCh7.Items.Add("±10V");
            cbxRandCh7.Items.Add("±5V");
            cbxRandCh7.Items.Add("±20mA");
            cbxRandCh7.Items.Add("±1V");
            cbxRandCh7.Items.Add("±500mV");
            cbxRandCh7.Items.Add("±150mV");
            cbxRandCh7.SelectedIndex = 0;
            // Starting every code at 1 (±10V) keeps Gain−1 a valid index for UpdateInputValue
            // before any range has been read.
            for (int i = 0; i < 8; i++)
            {
                Gain[i] = 0x0001;
                GainSet[i] = 0x0001;
            }
        }
        /// <summary>
        /// All five combos are drop-down lists, so a blank text means nothing is selected, as when
        /// no port was found.
        /// </summary>
        private bool CheckPortSetting()
        {
            //检测串口设置
            if (cbxSerialPort.Text.Trim() == "") return false;
            if (cbxBaudRate.Text.Trim() == "") return false;
            if (cbxStopBits.Text.Trim() == "") return false;
            if (cbxDataBits.Text.Trim() == "") return false;
            if (cbxParity.Text.Trim() == "") return false;
            return true;
        }

        /// <summary>
        /// Copies the five combo selections onto sp. The stop-bit list only offers "1", so the 1.5
        /// and 2 branches apply only if other entries are added, and any other value becomes one
        /// stop bit.
        /// </summary>
        private void SetPortSetting()
        {
            //设置串口
            sp.PortName = cbxSerialPort.Text.Trim();//串口号
            sp.BaudRate = Convert.ToInt32(cbxBaudRate.Text.Trim());//波特率
            float f = Convert.ToSingle(cbxStopBits.Text.Trim());//停止位
            if (f == 1.5)
            {
                sp.StopBits = System.IO.Ports.StopBits.OnePointFive;
            }
            else if (f == 2)
            {
                sp.StopBits = System.IO.Ports.StopBits.Two;
            }
            else
            {
                sp.StopBits = System.IO.Ports.StopBits.One;
            }
            //数据位
            sp.DataBits = Convert.ToInt16(cbxDataBits.Text.Trim());//数据位
            string s = cbxParity.Text.Trim();//校验位
            if (s.CompareTo("ODD") == 0)
            {
                sp.Parity = System.IO.Ports.Parity.Odd;
            }
            else if (s.CompareTo("EVEN") == 0)
            {
                sp.Parity = System.IO.Ports.Parity.Even;
            }
            else
            {
                sp.Parity = System.IO.Ports.Parity.None;
            }
            // A read waits until data arrives.
            sp.ReadTimeout = SerialPort.InfiniteTimeout;//设置超时读取时间
            sp.RtsEnable = false;
            //定义DataReceived事件，当串口收到数据后触发事件
            sp.ReceivedBytesThreshold = 1;
        }

        /// <summary>
        /// Toggles the port. Opening checks the combos, applies them only if not yet applied, opens
        /// sp, subscribes the receive handler and locks the settings combos. Closing unsubscribes,
        /// clears isSetProperty and setModbusFlag, and unlocks the combos. Invoke on the UI thread
        /// runs its delegate at once, in order.
        /// </summary>
        private void btnComCtrl_Click(object sender, EventArgs e)
        {
            if (!isPortOpen)
            {
                //检测串口设置
                if (!CheckPortSetting())
                {
                    tbxDisplay.Text += sSerialPortNotSetting[gLanguageType] + "\r\n";
                    return;
                }
                if (!isSetProperty)
                {
                    SetPortSetting();
                    isSetProperty = true;
                }
                //打开串口
                try
                {
                    //开启串口
                    sp.Open();
                    // Subscribed after each successful open and removed on each close, so one
                    // handler is attached while the port is open; removal with a new delegate
                    // works because delegates compare by target and method.
                    sp.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(sp_DataReceived);//DataReceived事件委托
                    isPortOpen = true;
                    //设置按钮
                    if (this.IsHandleCreated)
                    {
                        this.Invoke((EventHandler)(delegate
                        {
                            btnComCtrl.Text = sCloseCom[gLanguageType];
                            picComStatus.Image = Properties.Resources.ON;
                        }));
                    }
                    cbxSerialPort.Enabled = false;
                    cbxBaudRate.Enabled = false;
                    cbxStopBits.Enabled = false;
                    cbxDataBits.Enabled = false;
                    cbxParity.Enabled = false;
                }
                catch (Exception )
                {
                    //捕获到异常信息
                    isSetProperty = false;
                    isPortOpen = false;
                    //响应失败
                    tbxDisplay.Text += sSerialPortInvaild[gLanguageType] + "\r\n";
                }
            }
            else
            {
                //关闭串口
                try
                {
                    //关闭串口
                    sp.Close();            
                    sp.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(sp_DataReceived);//DataReceived事件委托                   
                    isPortOpen = false;
                    isSetProperty = false;
                    if (this.IsHandleCreated)
                    {
                        this.Invoke((EventHandler)(delegate
                        {
                            btnComCtrl.Text = sOpenCom[gLanguageType];
                            picComStatus.Image = Properties.Resources.OFF;
                        }));
                    }
                    cbxSerialPort.Enabled = true;
                    cbxBaudRate.Enabled = true;
                    cbxStopBits.Enabled = true;
                    cbxDataBits.Enabled = true;
                    cbxParity.Enabled = true;
                    setModbusFlag = false;
                }
                catch (Exception)
                {
                    //异常
                    tbxDisplay.Text += sErrorWhenClose[gLanguageType] + "\r\n";
                }
            }
        }
        /// <summary>
        /// 接收数据方法
        /// </summary>
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // At 9600 baud with 10 bits per byte about 960 bytes arrive per second, so 200 ms
            // covers about 192 bytes; a 37-byte full-read reply needs about 39 ms.
            Thread.Sleep(200);
            try
            {   
                byte[] ReceiveData = new byte[sp.BytesToRead];
                sp.Read(ReceiveData, 0, ReceiveData.Length);
                if (sp.BytesToRead < 256)
                {
                    for (int i = 0; i < ReceiveData.Length; i++)
                    {
                        RxBuf[i] = ReceiveData[i];
                    }
                    // Only the length of this burst is recorded; a reply split across two events
                    // is parsed as two short frames.
                    RxLen = ReceiveData.Length;
                }

                // Set after the copy so the timer never parses a half-written buffer; clearing
                // isNoReturn stops the timeout count for the request.
                isRxFinish = true;
                isNoReturn = false;
                if (this.IsHandleCreated)
                {
                    // Invoke blocks this thread until the UI has appended the log, so the discard
                    // below also drops bytes that came in during logging.
                    this.Invoke((EventHandler)(delegate
                    {
                        string RecvDataText = "Rx:";//显示接收日志
                        for (int i = 0; i < ReceiveData.Length; i++)
                        {
                            RecvDataText = RecvDataText + ReceiveData[i].ToString("X2") + ' ';
                        }
                        RecvDataText += "\r\n";
                        tbxDisplay.Text += RecvDataText;//显示接收日志
                        tbxDisplay.Focus();//文本滚动条滚动到尾
                        tbxDisplay.Select(this.tbxDisplay.TextLength, 0);//跳转光标到此
                        tbxDisplay.ScrollToCaret();//跳转滚动条到此
                    }));
                }
                // Dropping leftover bytes makes each event hold at most one reply, at the cost of
                // anything the device sent late.
                sp.DiscardInBuffer();//丢弃接收缓冲区的数据
            }
            catch (Exception)
            {
                //接收出错
                if (this.IsHandleCreated)
                {
                    this.Invoke((EventHandler)(delegate
                    {
                        tbxDisplay.Text += sDataReceiveError[gLanguageType] + "\r\n";
                    }));
                }
            }
        }
        /// <summary>
        /// Language select
        /// </summary>
        private void cbxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke((EventHandler)(delegate
                {
                    gLanguageType = (byte)cbxLanguage.SelectedIndex;
                    LanguageLoad();

                }));
            }
        }
        /// <summary>
        /// Port baudrate select
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke((EventHandler)(delegate
                {
                    BaudRate = (byte)cbxBaudRate.SelectedIndex;
                }));
            }
        }

        private void cbxParity_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 发送地址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxDeviceAddr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke((EventHandler)(delegate
                {
                    DeviceAddr = (byte)cbxDeviceAddr.SelectedIndex;
                    DeviceAddr += 1;
                }));
            }
        }

        private void cbxSetAddr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke((EventHandler)(delegate
                {
                    DeviceAddrSet = (byte)cbxSetAddr.SelectedIndex;
                    DeviceAddrSet += 1;
                }));
            }
        }

        /// <summary>
        /// Stores the baud code 0–7 that btnSetBaudrate writes; the port's own rate is not changed.
        /// </summary>
        private void cbxSetBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke((EventHandler)(delegate
                {
                    BaudRateSet = (byte)cbxSetBaudRate.SelectedIndex;
                }));
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes DeviceAddrSet to register 0x1388 of the device at DeviceAddr with function 0x06.
        /// DeviceAddr is not changed, so later requests still go to the old address until
        /// cbxDeviceAddr is changed.
        /// </summary>
        private void btnSetAddr_Click(object sender, EventArgs e)
        {
            Modbus_Set_HoldReg(0x1388, DeviceAddrSet);
        }

        /// <summary>
        /// Writes the chosen baud code to register 0x1389; sp keeps its current rate.
        /// </summary>
        private void btnSetBaudrate_Click(object sender, EventArgs e)
        {
            Modbus_Set_HoldReg(0x1389, BaudRateSet);

        }
        //量程切换
        private void cbxRandCh0_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke((EventHandler)(delegate
                {
                    GainSet[0] = (byte)cbxRandCh0.SelectedIndex;
                    GainSet[0] += 1;
                }));
            }
        }

        private void cbxRandCh1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke((EventHandler)(delegate
                {
                    GainSet[1] = (byte)cbxRandCh1.SelectedIndex;
                    GainSet[1] += 1;
                }));
            }
        }

        private void cbxRandCh2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke((EventHandler)(delegate
                {
                    GainSet[2] = (byte)cbxRandCh2.SelectedIndex;
                    GainSet[2] += 1;
                }));
            }
        }

        private void cbxRandCh3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke((EventHandler)(delegate
                {
                    GainSet[3] = (byte)cbxRandCh3.SelectedIndex;
                    GainSet[3] += 1;
                }));
            }
        }

        private void cbxRandCh4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke((EventHandler)(delegate
                {
                    GainSet[4] = (byte)cbxRandCh4.SelectedIndex;
                    GainSet[4] += 1;
                }));
            }
        }

        private void cbxRandCh5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke((EventHandler)(delegate
                {
                    GainSet[5] = (byte)cbxRandCh5.SelectedIndex;
                    GainSet[5] += 1;
                }));
            }
        }

        private void cbxRandCh6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke((EventHandler)(delegate
                {
                    GainSet[6] = (byte)cbxRandCh6.SelectedIndex;
                    GainSet[6] += 1;
                }));
            }
        }

        private void cbxRandCh7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke((EventHandler)(delegate
                {
                    GainSet[7] = (byte)cbxRandCh7.SelectedIndex;
                    GainSet[7] += 1;
                }));
            }
        }

        /// <summary>
        /// Holding register number equals channel number, so channel n's range is written to
        /// register n; the other seven buttons follow the same pattern.
        /// </summary>
        private void btnRand0_Click(object sender, EventArgs e)
        {
            Set_Single_HoldReg(0, GainSet[0]);
        }

        private void btnRand1_Click(object sender, EventArgs e)
        {
            Set_Single_HoldReg(1, GainSet[1]);

        }

        private void btnRand2_Click(object sender, EventArgs e)
        {
            Set_Single_HoldReg(2, GainSet[2]);

        }

        private void btnRand3_Click(object sender, EventArgs e)
        {
            Set_Single_HoldReg(3, GainSet[3]);

        }

        private void btnRand4_Click(object sender, EventArgs e)
        {
            Set_Single_HoldReg(4, GainSet[4]);

        }

        private void btnRand5_Click(object sender, EventArgs e)
        {
            Set_Single_HoldReg(5, GainSet[5]);

        }

        private void btnRand6_Click(object sender, EventArgs e)
        {
            Set_Single_HoldReg(6, GainSet[6]);

        }

        private void btnRand7_Click(object sender, EventArgs e)
        {
            Set_Single_HoldReg(7, GainSet[7]);

        }
        /// <summary>
        /// 更新量程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadRand_Click(object sender, EventArgs e)
        {
            Read_Multi_HoldReg(0, 8);
            isQueryGainFlag = true;
        }
        /// <summary>
        /// 更新测量值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRead0_Click(object sender, EventArgs e)
        {
            Modbus_Read_InputReg(0x00, 0x02);
            QueryInputAddr = 0;
            isQueryMulti = false;
            
        }

        private void btnRead1_Click(object sender, EventArgs e)
        {
            Modbus_Read_InputReg(0x02, 0x02);
            QueryInputAddr = 1;
            isQueryMulti = false;
        }

        private void btnRead2_Click(object sender, EventArgs e)
        {
           Modbus_Read_InputReg(0x04, 0x02);
            QueryInputAddr = 2;
            isQueryMulti = false;
        }

        private void btnRead3_Click(object sender, EventArgs e)
        {
            Modbus_Read_InputReg(0x06, 0x02);
            QueryInputAddr = 3;
            isQueryMulti = false;
        }

        private void btnRead4_Click(object sender, EventArgs e)
        {
            Modbus_Read_InputReg(0x08, 0x02);
            QueryInputAddr = 4;
            isQueryMulti = false;
        }

        private void btnRead5_Click(object sender, EventArgs e)
        {
            Modbus_Read_InputReg(0x0a, 0x02);
            QueryInputAddr = 5;
            isQueryMulti = false;
        }

        private void btnRead6_Click(object sender, EventArgs e)
        {
            Modbus_Read_InputReg(0x0c, 0x02);
            QueryInputAddr = 6;
            isQueryMulti = false;
        }

        private void btnRead7_Click(object sender, EventArgs e)
        {
            Modbus_Read_InputReg(0x0e, 0x02);
            QueryInputAddr = 7;
            isQueryMulti = false;
        }

        /// <summary>
        /// Reads 16 input registers from 0, two per channel, and marks the reply as an all-channel
        /// frame.
        /// </summary>
        private void btnReadInput_Click(object sender, EventArgs e)
        {
            Modbus_Read_InputReg(0x00, 0x10);
            isQueryMulti = true;
            QueryInputAddr = 0;
        }

        /// <summary>
        /// Starts or stops continuous reading, and is also called by the timer after a timeout.
        /// Starting disables every other request button so only the timer's scan reads go out, and
        /// clears isQueryGainFlag so no later holding-register reply is read as ranges. Stopping
        /// restores the buttons and the scan step. Nothing happens while the port is closed.
        /// </summary>
        private void btnReadContinue_Click(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke((EventHandler)(delegate
                {
                    if (isPortOpen)
                    {
                        if (isContinueScan)
                        {
                            isContinueScan = false;
                            isQueryMulti = false;
                            gQueryInputStep = 0;
                            btnReadContinue.Text = sContinueScan[gLanguageType];
                            btnComCtrl.Enabled = true;
                            btnSetAddr.Enabled = true;
                            btnSetBaudrate.Enabled = true;
                            btnReadDevice.Enabled = true;
                            btnRand0.Enabled = true;
                            btnRand1.Enabled = true;
                            btnRand2.Enabled = true;
                            btnRand3.Enabled = true;
                            btnRand4.Enabled = true;
                            btnRand5.Enabled = true;
                            btnRand6.Enabled = true;
                            btnRand7.Enabled = true;
                            btnRead0.Enabled = true;
                            btnRead1.Enabled = true;
                            btnRead2.Enabled = true;
                            btnRead3.Enabled = true;
                            btnRead4.Enabled = true;
                            btnRead5.Enabled = true;
                            btnRead6.Enabled = true;
                            btnRead7.Enabled = true;
                            btnReadInput.Enabled = true;
                            btnReadRand.Enabled = true;
                        }
                        else
                        {
                            isContinueScan = true;
                            isQueryMulti = true;
                            isQueryGainFlag = false;
                            btnReadContinue.Text = sStopRead[gLanguageType];
                            btnComCtrl.Enabled = false;
                            btnSetAddr.Enabled = false;
                            btnSetBaudrate.Enabled = false;
                            btnReadDevice.Enabled = false;
                            btnRand0.Enabled = false;
                            btnRand1.Enabled = false;
                            btnRand2.Enabled = false;
                            btnRand3.Enabled = false;
                            btnRand4.Enabled = false;
                            btnRand5.Enabled = false;
                            btnRand6.Enabled = false;
                            btnRand7.Enabled = false;
                            btnRead0.Enabled = false;
                            btnRead1.Enabled = false;
                            btnRead2.Enabled = false;
                            btnRead3.Enabled = false;
                            btnRead4.Enabled = false;
                            btnRead5.Enabled = false;
                            btnRead6.Enabled = false;
                            btnRead7.Enabled = false;
                            btnReadInput.Enabled = false;
                            btnReadRand.Enabled = false;
                        }
                    }
                }));
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            tbxDisplay.Text = "";
        }

        /// <summary>
        /// Only arms identification; the timer runs the steps, and only while the port is open. It
        /// resets the step count, the received-register mask and the success flag.
        /// </summary>
        private void btnReadDevice_Click(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke((EventHandler)(delegate
                {
                    gIdentifyTimeCount = 0;
                    isIdentitySuccess = false;
                    isIdentityEN = true;
                    IdentifyMark = 0;
                    lbeDeviceInfo.Text = sDeviceIdentifing[gLanguageType];
                }));
              }
        }

       
        private void btnChangeMode_Click(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke((EventHandler)(delegate
                {
                   
                }));
            }
        }
        /// <summary>
        /// Appends the frame to the log as hex, for example bytes 01 04 become "Tx:01 04 "; it
        /// touches controls, so it must run on the UI thread.
        /// </summary>
        private void UpdisplayTxText(byte[] str, int len)
        {
            string TxStr = "Tx:";
            for (int i = 0; i < len; i++)
            {
                TxStr += str[i].ToString("X2") + " ";
            }
            TxStr += "\r\n";
            tbxDisplay.Text += TxStr;
            tbxDisplay.Focus();//文本滚动条滚动到尾
            tbxDisplay.Select(this.tbxDisplay.TextLength, 0);//跳转光标到此
            tbxDisplay.ScrollToCaret();//跳转滚动条到此
        }
        /// <summary>
        /// Writes the frame, then sets isSending and isNoReturn so the timer can time the reply.
        /// Every caller passes TxBuf and TxLen, which is what gets logged. A closed port only logs
        /// a message.
        /// </summary>
        private void SendMessage(byte[] str, int len)
        {
            if (isPortOpen)
            {
                try
                {
                    sp.Write(str, 0, len);
                    isSending = true;
                    isNoReturn = true;
                    if (this.IsHandleCreated)
                    {
                        this.Invoke((EventHandler)(delegate
                        {
                            UpdisplayTxText(TxBuf, TxLen);
                        }));
                    }
                }
                catch (Exception)
                {

                    tbxDisplay.Text += sErrorWhenSend[gLanguageType] + "\r\n";
                }
            }
            else
            {
                tbxDisplay.Text += sSerialPortIsClosed[gLanguageType] + "\r\n";                
            }
        }
        /// <summary>
        /// 读多个输入寄存器
        /// </summary>
        /// <param name="regAddr"></param>
        /// <param name="num"></param>
        private void Read_Multi_InputReg(ushort regAddr, ushort num)
        {
            ushort crc;
            TxBuf[0] = DeviceAddr;
            TxBuf[1] = 0x04;
            TxBuf[2] = (byte)(regAddr >> 8);
            TxBuf[3] = (byte)(regAddr & 0xFF);
            TxBuf[4] = 0x00;
            TxBuf[5] = (byte)(num);
            // ModbusCRC16 returns the CRC with its bytes swapped, so sending the high half first
            // puts the CRC low byte first. For 01 03 00 00 00 01 the frame ends 84 0A.
            crc = ModbusCRC16(TxBuf, 6);
            TxBuf[6] = (byte)(crc >> 8);
            TxBuf[7] = (byte)(crc & 0xFF);
            TxLen = 8;
            SendMessage(TxBuf, TxLen);
        }
        /// <summary>
        /// 读多个保持寄存器
        /// </summary>
        /// <param name="regAddr"></param>
        /// <param name="num"></param>
        private void Read_Multi_HoldReg(ushort regAddr, ushort num)
        {
            ushort crc = 0;
            TxBuf[0] = DeviceAddr;
            TxBuf[1] = 0x03;
            TxBuf[2] = (byte)(regAddr >> 8);
            TxBuf[3] = (byte)(regAddr & 0xFF);
            TxBuf[4] = 0x00;
            TxBuf[5] = (byte)(num);
            crc = ModbusCRC16(TxBuf, 6);
            TxBuf[6] = (byte)(crc >> 8);
            TxBuf[7] = (byte)(crc & 0xFF);
            TxLen = 8;
            SendMessage(TxBuf, TxLen);
        }
        /// <summary>
        ///  Set single holding reg
        /// </summary>
        /// <param name="regAddr"></param>
        /// <param name="value"></param>
        private void Set_Single_HoldReg(ushort regAddr, ushort value)
        {
            ushort crc = 0;
            TxBuf[0] = DeviceAddr;
            TxBuf[1] = 0x06;
            TxBuf[2] = (byte)(regAddr >> 8);
            TxBuf[3] = (byte)(regAddr & 0xFF);
            TxBuf[4] = (byte)(value >> 8);
            TxBuf[5] = (byte)(value & 0xFF);
            crc = ModbusCRC16(TxBuf, 6);
            TxBuf[6] = (byte)(crc >> 8);
            TxBuf[7] = (byte)(crc & 0xFF);
            TxLen = 8;
            SendMessage(TxBuf, TxLen);
        }
        /// <summary>
        /// Set multi holding reg
        /// </summary>
        /// <param name="regAddr"></param>
        /// <param name="num"></param>
        /// <param name="value"></param>
        private void Set_Multi_HoldReg(ushort regAddr, ushort num,byte[] value)
        {
            ushort crc = 0;
            TxBuf[0] = DeviceAddr;
            TxBuf[1] = 0x10;
            TxBuf[2] = (byte)(regAddr >> 8);
            TxBuf[3] = (byte)(regAddr & 0xFF);
             for (int i = 0; i < num * 2; i++)
            {
                TxBuf[4 + i] = value[i];
            }
             crc = ModbusCRC16(TxBuf, 4 + num * 2);
            TxBuf[6 + num * 2] = (byte)(crc >> 8);
            TxBuf[7 + num * 2] = (byte)(crc & 0xFF);
            TxLen = 8 + num * 2;
            SendMessage(TxBuf, TxLen);
        }
        /// <summary>
        /// Same layout as a single-register write but with function 0xA3 and address byte 0, so it
        /// does not depend on DeviceAddr.
        /// </summary>
        private void Recover_Factory_Setting(ushort regAddr, ushort value)
        {
            ushort crc = 0;
            TxBuf[0]=0x00;
            TxBuf[1] = 0xA3;
            TxBuf[2] = (byte)(regAddr >> 8);
            TxBuf[3] = (byte)(regAddr & 0xFF);
            TxBuf[4] = (byte)(value >> 8);
            TxBuf[5] = (byte)(value & 0xFF);
            crc = ModbusCRC16(TxBuf, 6);
            TxBuf[6] = (byte)(crc >> 8);
            TxBuf[7] = (byte)(crc & 0xFF);
            TxLen = 8;
            SendMessage(TxBuf, TxLen);
        }
        /// <summary>
        /// Reads eight registers from 0 with the given function code; like Modbus_Read_InputReg it
        /// sends only while gTimeTickScan is 0.
        /// </summary>
        private void SendQueryAll(byte func)
        {
            ushort crc = 0;
            if (gTimeTickScan == 0)
            {
                TxBuf[0] = DeviceAddr;
                TxBuf[1] = func;
                TxBuf[2] = 0x00;
                TxBuf[3] = 0x00;
                TxBuf[4] = 0x00;
                TxBuf[5] = 0x08;
                crc = ModbusCRC16(TxBuf, 6);
                TxBuf[6] = (byte)(crc >> 8);
                TxBuf[7] = (byte)(crc & 0xFF);
                TxLen = 8;
                SendMessage(TxBuf, TxLen);
            }
        }
        /// <summary>
        /// Function 0x03 read with a one-byte count; the frame matches Read_Multi_HoldReg.
        /// </summary>
        private void Modbus_Read_HoldReg(ushort regAddr, byte num)
        {
            ushort crc = 0;
            TxBuf[0] = DeviceAddr;
            TxBuf[1] = 0x03;
            TxBuf[2] = (byte)(regAddr >> 8);
            TxBuf[3] = (byte)(regAddr & 0xFF);
            TxBuf[4] = 0x00;
            TxBuf[5] = num;
            crc = ModbusCRC16(TxBuf, 6);
            TxBuf[6] = (byte)(crc >> 8);
            TxBuf[7] = (byte)(crc & 0xFF);
            TxLen = 8;
            SendMessage(TxBuf, TxLen);
        }
        /// <summary>
        /// Sends only while gTimeTickScan is 0. That counter stays 0 while continuous reading is
        /// off, and the scan resets it just before calling here, so both single reads and scan
        /// reads go out.
        /// </summary>
        private void Modbus_Read_InputReg(ushort regAddr,byte num)
        {
            ushort crc = 0;
            if (gTimeTickScan == 0)
            {
                TxBuf[0] = DeviceAddr;
                TxBuf[1] = 0x04;
                TxBuf[2] = (byte)(regAddr >> 8);
                TxBuf[3] = (byte)(regAddr & 0xFF);
                TxBuf[4] = 0x00;
                TxBuf[5] = num;
                crc = ModbusCRC16(TxBuf, 6);
                TxBuf[6] = (byte)(crc >> 8);
                TxBuf[7] = (byte)(crc & 0xFF);
                TxLen = 8;
                SendMessage(TxBuf, TxLen);
            }
        }
        /// <param name="regAddr">register Addr</param>
        /// <param name="value">var value</param>
        private void Modbus_Set_HoldReg(ushort regAddr, ushort value)
        {
            ushort crc = 0;
            TxBuf[0] = DeviceAddr;
            TxBuf[1] = 0x06;
            TxBuf[2] = (byte)(regAddr >> 8);
            TxBuf[3] = (byte)(regAddr & 0xFF);
            TxBuf[4] = (byte)(value >> 8);
            TxBuf[5] = (byte)(value & 0xFF);
            crc = ModbusCRC16(TxBuf, 6);
            TxBuf[6] = (byte)(crc >> 8);
            TxBuf[7] = (byte)(crc & 0xFF);
            TxLen = 8;
            SendMessage(TxBuf, TxLen);
        }
        /// <summary>
        /// Builds an 11-byte function 0x10 frame for one register, with byte count 2 at index 6,
        /// the value big-endian at 7–8 and the CRC over the first nine bytes.
        /// </summary>
        private void Modbus_Set_Multi_HoldReg(ushort regAddr, ushort value)
        {
            ushort crc = 0;
            TxBuf[0] = DeviceAddr;
            TxBuf[1] = 0x10;
            TxBuf[2] = 0x00;
            TxBuf[2] = (byte)(regAddr >> 8);
            TxBuf[3] = (byte)(regAddr & 0xFF);
            TxBuf[5] = 0x01;
            TxBuf[6] = 0x02;
            TxBuf[7] = (byte)(value >> 8);
            TxBuf[8] = (byte)(value & 0xFF);
            crc = ModbusCRC16(TxBuf, 9);
            TxBuf[9] = (byte)(crc >> 8);
            TxBuf[10] = (byte)(crc & 0xFF);
            TxLen = 11;
            SendMessage(TxBuf, TxLen);
        }
        /// <summary>
        /// Writes addr to register 0x1388, the register btnSetAddr also writes, at the current
        /// DeviceAddr.
        /// </summary>
        private void SetDeviceAddr(byte addr)
        {
            ushort crc = 0;
            TxBuf[0] = DeviceAddr;
            TxBuf[1] = 0x06;
            TxBuf[2] = 0x13;
            TxBuf[3] = 0x88;
            TxBuf[4] = 0x00;
            TxBuf[5] = addr;
            crc = ModbusCRC16(TxBuf, 6);
            TxBuf[6] = (byte)(crc >> 8);
            TxBuf[7] = (byte)(crc & 0xFF);
            TxLen = 8;
            SendMessage(TxBuf, TxLen);
        }

        /// <summary>
        /// Identification query for one register with function 0xA1. It is addressed to 0, not
        /// DeviceAddr, so it does not depend on the address identification is still reading.
        /// Replies are decoded only when their function byte is 0x03.
        /// </summary>
        private void SendDeviceIdentify(ushort regAddr)
        {
            ushort crc = 0;
            TxBuf[0] = 0x00;
            TxBuf[1] = 0xA1;
            TxBuf[2] = (byte)(regAddr >> 8);
            TxBuf[3] = (byte)(regAddr & 0xFF);
            TxBuf[4] = 0x00;
            TxBuf[5] = 0x01;
            crc = ModbusCRC16(TxBuf, 6);
            TxBuf[6] = (byte)(crc >> 8);
            TxBuf[7] = (byte)(crc & 0xFF);
            TxLen = 8;
            SendMessage(TxBuf, TxLen);
        }
        /// <summary>
        /// 串口参数设定
        /// </summary>
        /// <param name="index"></param>
        /// <param name="type"></param>
        private void SerialPortReset(byte index,byte type)
        {
            int[] bpsTab={	1200,2400,4800,9600,19200,38400,57600,115200};
            try
            {
                if(isPortOpen)
                {
                    sp.Close();
                    sp.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(sp_DataReceived);//DataReceived事件委托                   
                    isPortOpen = false;
                }
                if (this.IsHandleCreated)
                {
                    this.Invoke((EventHandler)(delegate
                    {
                        sp.PortName=cbxSerialPort.Text.Trim();
                    }));
                }
                // Masking keeps the code in 0–7, so code 9 selects 2400 like code 1.
                sp.BaudRate=bpsTab[index&0x07];
                sp.DataBits=8;
                sp.StopBits=System.IO.Ports.StopBits.One;
                if(type==0)
                {
                    sp.Parity=System.IO.Ports.Parity.None;
                }
                else
                {
                    sp.Parity=System.IO.Ports.Parity.Even;
                }
                if (!isPortOpen)
                {
                    sp.Open();
                    sp.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(sp_DataReceived);//DataReceived事件委托
                    isPortOpen = true;
                }
            }
            catch (Exception)
            {
                //异常
                tbxDisplay.Text += "Error\r\n";             
                // The port stays closed: identification ends as failed and the port controls
                // show the port closed, as closing it does.
                isIdentityEN = false;
                isSetProperty = false;
                DisplayDeviceInfo();
                btnComCtrl.Text = sOpenCom[gLanguageType];
                picComStatus.Image = Properties.Resources.OFF;
                cbxSerialPort.Enabled = true;
                cbxBaudRate.Enabled = true;
                cbxStopBits.Enabled = true;
                cbxDataBits.Enabled = true;
                cbxParity.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the identified address, hardware type, hardware and software versions and serial
        /// settings in hex, or a failure message. Baud codes 0–7 mean no parity and 8–15 even
        /// parity at the same rates; for example code 11 shows "9600,8,1,EVEN". A code above 15
        /// leaves the rate blank.
        /// </summary>
        private void DisplayDeviceInfo()
        {
            //0 识别设备属性
            if (isIdentitySuccess)
            {  
                string baudRate="";
                string parityInfo="";
                switch(BaudRate)
                {
                    case 0:
                    case 8:
                        baudRate="1200";
                        break;
                    case 1:
                    case 9:
                        baudRate="2400";
                        break;
                    case 2:
                    case 10:
                        baudRate="4800";
                        break;
                    case 3:
                    case 11:
                        baudRate="9600";
                        break;
                    case 4:
                    case 12:
                        baudRate="19200";
                        break;
                    case 5:
                    case 13:
                        baudRate="38400";
                        break;
                    case 6:
                    case 14:
                        baudRate="57600";
                        break;
                    case 7:
                    case 15:
                        baudRate="115200";
                        break;
                }
                if (BaudRate <= 0x07 )
                {
                    parityInfo = "NONE";
                }
                else
                {
                   parityInfo = "EVEN";
                }
                if (gLanguageType == 0)
                    lbeDeviceInfo.Text = "设备地址：" + DeviceAddr.ToString("X2") + " 硬件类型：" + HardwareType.ToString("X2")+ " 硬件版本：" +HardwareVer.ToString("X2")+ " 软件版本：" + SoftwareVer.ToString("X2") + " 串口：" + baudRate + ",8,1," + parityInfo;
                else
                    lbeDeviceInfo.Text = "Device addr：" + DeviceAddr.ToString("X2") + " Hareware type：" + HardwareType.ToString("X2")+ " Hareware ver：" +HardwareVer.ToString("X2") + " Software ver：" + SoftwareVer.ToString("X2") + " Serial port：" + baudRate + ",8,1," + parityInfo;
            }
            else
            {
                lbeDeviceInfo.Text = sDeviceIdentifyFail[gLanguageType];
            }
        }
        /// <summary>
        /// 解析测量值
        /// </summary>
        private void ReadInputScan()
        {
            ushort crcRx;
            ushort crcDCS;
            byte[] crcBuf = new byte[128];
            if (RxLen > 0x04)
            {
                // For example a 9-byte single-channel reply has its CRC taken over the first 7
                // bytes and compared with bytes 7 and 8. Reading them high-first matches because
                // ModbusCRC16 returns the CRC with its bytes swapped.
                crcDCS = ModbusCRC16(RxBuf, RxLen - 0x02);
                crcRx = RxBuf[RxLen - 2];
                crcRx <<= 0x08;
                crcRx |= RxBuf[RxLen - 1];
                for (int i = 0; i < RxLen - 0x03; i++)
                {
                    crcBuf[i] = RxBuf[i + 0x01];
                }
                ModbusLRC(crcBuf, RxLen - 0x03);
                if (crcRx == crcDCS && (RxBuf[1] & 0xF0) != 0x80)
                {
                    if (RxBuf[0] == DeviceAddr)//first is device addr
                    {
                        switch (RxBuf[1])
                        {
                            case 0x04://read input reg
                                // Single-channel reply: data bytes RxBuf[3..6] form the reading
                                // big-endian; for example 00 40 00 00 gives 4194304. The loop only
                                // acts for i equal to QueryInputAddr.
                                if (!isQueryMulti)
                                {
                                    for (int i = 0; i < 8; i++)
                                    {
                                        if (QueryInputAddr == i)
                                        {
                                            KpFlag[i] = RxBuf[3];
                                            RegValue[i] = RxBuf[3];
                                            RegValue[i] <<= 8;
                                            RegValue[i] |= RxBuf[4];
                                            RegValue[i] <<= 8;
                                            RegValue[i] |= RxBuf[5];
                                            RegValue[i] <<= 8;
                                            RegValue[i] |= RxBuf[6];
                                        }                                           
                                    }
                                    updateVinFlag = true;
                                }
                                if (isQueryMulti)
                                {
                                    // All-channel reply: channel i is at RxBuf[3 + 4i] through
                                    // RxBuf[6 + 4i]. A 16-register reply is 37 bytes (address,
                                    // function, count 32, 32 data bytes, 2 CRC), and channel 7
                                    // ends at byte 34.
                                    for (int i = 0; i < 8; i++)
                                    {
                                        KpFlag[i] = RxBuf[3];
                                        RegValue[i] = RxBuf[3+4*i];
                                        RegValue[i] <<= 8;
                                        RegValue[i] |= RxBuf[4 + 4 * i];
                                        RegValue[i] <<= 8;
                                        RegValue[i] |= RxBuf[5 + 4 * i];
                                        RegValue[i] <<= 8;
                                        RegValue[i] |= RxBuf[6 + 4 * i];
                                    }
                                    updateVinFlag = true;
                                }
                                break;
                            case 0x03://read hold reg
                                // Range codes are big-endian 16-bit words at RxBuf[3 + 2i]. The
                                // flag is cleared first, so one request updates Gain once.
                                if (isQueryGainFlag)
                                {
                                    isQueryGainFlag = false;
                                    for (int i = 0; i < 8; i++)
                                    {
                                        Gain[i] = RxBuf[3 + i * 2];
                                        Gain[i] <<= 8;
                                        Gain[i] |= RxBuf[4 + i * 2];
                                    }
                                    updateRangeFlag = true;
                                }
                                // Identification reads the low byte RxBuf[4] for the address and
                                // baud code and the full word for the type and version registers,
                                // then sets the matching IdentifyMark bit; QueryRegAddr says which
                                // register was asked.
                                if (isIdentityEN)//设备识别
                                {
                                    switch (QueryRegAddr)
                                    {
                                        case 0x1388:
                                            DeviceAddr = RxBuf[4];
                                            IdentifyMark |= 0x01;
                                            break;
                                        case 0x1389:
                                            BaudRate = RxBuf[4];
                                            IdentifyMark |= 0x02;
                                            break;
                                        case 0x1770:
                                            HardwareType =RxBuf[3];
                                            HardwareType <<=8;
                                            HardwareType |=RxBuf[4];
                                            IdentifyMark |= 0x04;
                                            break;
                                        case 0x1771:
                                            HardwareVer =RxBuf[3];
                                            HardwareVer <<=8;
                                            HardwareVer |=RxBuf[4];
                                            IdentifyMark |= 0x08;
                                            break;
                                        case 0x1772:
                                            SoftwareVer =RxBuf[3];
                                            SoftwareVer <<=8;
                                            SoftwareVer |=RxBuf[4];
                                            IdentifyMark |= 0x10;
                                            break;
                                    }
                                }
                                break;
                            // Write replies are accepted with no further action.
                            case 0x05:
                            case 0x06:
                            case 0x0F:
                            case 0x10:
                                break;
                        }
                    }
                }
                else
                {
                    //数据无法识别
                    tbxDisplay.Text += sDataCannotIdentify[gLanguageType] + "\r\n";
                }
            }
            else
            {
                //数据无法识别
                tbxDisplay.Text += sDataCannotIdentify[gLanguageType] + "\r\n";
            }
        }
        /// <summary>
        /// Runs every 100 ms and marshals onto the UI thread, so all flag handling is serialised
        /// with button clicks. Each tick shows what the last tick parsed, counts toward the
        /// no-reply timeout, sends a scan read when due, parses a waiting reply, then runs one
        /// identification step when due. A parsed reply is therefore shown on the following tick.
        /// </summary>
        private void timeout(Object source, ElapsedEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke((EventHandler)(delegate
                {
                    if (isPortOpen)
                    {
                        if (updateVinFlag)
                        {
                            updateVinFlag=false;
                            UpdateInputValue();
                        }
                        if (updateRangeFlag)
                        { 
                            updateRangeFlag=false;
                            UpdateGainStatus();
                        }
                        //send flag
                        if (isSending && isIdentityEN == false)
                        {
                            if (isNoReturn)
                            {
                                gTimeTickSend += 1;
                                if (gTimeTickSend > 10)
                                {
                                    isSending = false;
                                    if (isContinueScan)
                                    {
                                        // Stops the scan as the Stop button does, so its text and
                                        // the other buttons come back.
                                        btnReadContinue_Click(btnReadContinue, EventArgs.Empty);
                                    }
                                }
                            }
                            else
                            {
                                gTimeTickSend = 0;
                                isNoReturn = true;
                            }
                        }
                        else
                        {
                            gTimeTickSend = 0;
                        }
                        if (isContinueScan)
                        {         
                            gTimeTickScan += 1;
                            // On the eleventh tick the counter goes back to 0 before
                            // Modbus_Read_InputReg, whose gTimeTickScan == 0 check would otherwise
                            // block the send.
                            if (gTimeTickScan > 10)  //1S查询一次
                            {
                                gTimeTickScan = 0;
                                switch (gQueryInputStep)
                                {
                                    case 0:
                                        Modbus_Read_InputReg(0x00, 16);
                                        QueryInputAddr = 0;
                                        isQueryMulti = true;
                                        break;
                                }
                            }
                        }
                        else
                        {
                            gTimeTickScan = 0;                     
                        }
                        // Parsing after the scan send means a reply already waiting is decoded in
                        // this same tick, and isSending is cleared because the request was
                        // answered.
                        if (isRxFinish)
                        {
                            isRxFinish = false;
                            isSending = false;
                            ReadInputScan();
                        }
                        if (isIdentityEN)
                        {
                            gTimeTickIdentity += 1;
                            // One identification step every 11 ticks (about 1.1 s).
                            if (gTimeTickIdentity > 10)
                            {
                                gTimeTickIdentity = 0;
                                gIdentifyTimeCount += 1;
                                // With no address reply yet, the next baud code is tried with no
                                // parity; starting from 3 the sweep tries 4 (19200), then 5, 6, 7
                                // and wraps to 0 (1200).
                                if (IdentifyMark == 0)
                                {
                                    BaudRate += 0x01;
                                    BaudRate &= 0x07;
                                    SerialPortReset(BaudRate, 0);
                                }
                                if (isIdentitySuccess == false)
                                {
                                    // The running mask chooses the next register: 0 asks 0x1388, 1
                                    // asks 0x1389, 3 asks 0x1770, 7 asks 0x1771, 15 asks 0x1772,
                                    // and 31 means all five arrived. Any other mask sends nothing
                                    // this step.
                                    switch (IdentifyMark)
                                    {
                                        case 0:
                                            QueryRegAddr = 0x1388;
                                            SendDeviceIdentify(QueryRegAddr);
                                            break;
                                        case 1:
                                            QueryRegAddr = 0x1389;
                                            SendDeviceIdentify(QueryRegAddr);
                                            break;
                                        case 3:
                                            QueryRegAddr = 0x1770;
                                            SendDeviceIdentify(QueryRegAddr);
                                            break;
                                        case 7:
                                            QueryRegAddr = 0x1771;
                                            SendDeviceIdentify(QueryRegAddr);
                                            break;
                                        case 15:
                                            QueryRegAddr = 0x1772;
                                            SendDeviceIdentify(QueryRegAddr);
                                            break;
                                        case 31:
                                            isIdentitySuccess = true;
                                            break;
                                    }
                                    // After 20 steps, about 22 s, identification stops and shows
                                    // the result.
                                    if (gIdentifyTimeCount >= 20)
                                    {
                                        gIdentifyTimeCount = 0;
                                        isIdentityEN = false;
                                        DisplayDeviceInfo();
                                    }
                                }
                                else
                                {
                                    gIdentifyTimeCount = 0;
                                    isIdentityEN = false;
                                    DisplayDeviceInfo();
                                }
                            }
                        }
                    }
                }));
            }
        }
        /// <summary>
        /// Expects every Gain code in 1–6, since code − 1 indexes both the combo and sDisUnit;
        /// setting SelectedIndex also fires the range handlers, which copy the codes into GainSet.
        /// </summary>
        private void UpdateGainStatus()
        {
            cbxRandCh0.SelectedIndex = Gain[0] - 1;
            cbxRandCh1.SelectedIndex = Gain[1] - 1;
            cbxRandCh2.SelectedIndex = Gain[2] - 1;
            cbxRandCh3.SelectedIndex = Gain[3] - 1;
            cbxRandCh4.SelectedIndex = Gain[4] - 1;
            cbxRandCh5.SelectedIndex = Gain[5] - 1;
            cbxRandCh6.SelectedIndex = Gain[6] - 1;
            cbxRandCh7.SelectedIndex = Gain[7] - 1;//show gain

            lbeUnit0.Text = sDisUnit[Gain[0] - 1];
            lbeUnit1.Text = sDisUnit[Gain[1] - 1];
            lbeUnit2.Text = sDisUnit[Gain[2] - 1];
            lbeUnit3.Text = sDisUnit[Gain[3] - 1];
            lbeUnit4.Text = sDisUnit[Gain[4] - 1];
            lbeUnit5.Text = sDisUnit[Gain[5] - 1];
            lbeUnit6.Text = sDisUnit[Gain[6] - 1];
            lbeUnit7.Text = sDisUnit[Gain[7] - 1];//显示档位


        }

        /// <summary>
        /// Scales each raw reading as raw / 8388607 × full-scale, where 8388607 is 2^23 − 1 and
        /// full-scale comes from gainTab at Gain − 1. For example 4194304 on ±10V gives about
        /// 5.0000006, shown as "5.000". On the ±500mV range the result is in mV, matching the unit
        /// label.
        /// </summary>
        private void UpdateInputValue()
        {
            double[] gainTab={10,5,20,1,500,150};
            if (!isQueryMulti)
            {
                DisValue[QueryInputAddr] = (double)(RegValue[QueryInputAddr]) /8388607 * gainTab[(Gain[QueryInputAddr]-1)];
                switch (QueryInputAddr)
                {
                    case 0:
                        tbxValue0.Text = DisValue[0].ToString("f3");
                        break;
                    case 1:
                        tbxValue1.Text = DisValue[1].ToString("f3");
                        break;
                    case 2:
                        tbxValue2.Text = DisValue[2].ToString("f3");
                        break;
                    case 3:
                        tbxValue3.Text = DisValue[3].ToString("f3");
                        break;
                    case 4:
                        tbxValue4.Text = DisValue[4].ToString("f3");
                        break;
                    case 5:
                        tbxValue5.Text = DisValue[5].ToString("f3");
                        break;
                    case 6:
                        tbxValue6.Text = DisValue[6].ToString("f3");
                        break;
                    case 7:
                        tbxValue7.Text = DisValue[7].ToString("f3");
                        break;
                }
            }
            else
            {
                for (int i = 0; i < 8; i++)
                {
                    // The all-channel branch reuses QueryInputAddr as its loop index and leaves it
                    // at 7.
                    QueryInputAddr = (byte)(i);
                    DisValue[QueryInputAddr] = (double)(RegValue[QueryInputAddr]) / 8388607 * gainTab[Gain[QueryInputAddr]-1];
                }
                
                tbxValue0.Text = DisValue[0].ToString("f3");
                tbxValue1.Text = DisValue[1].ToString("f3");
                tbxValue2.Text = DisValue[2].ToString("f3");
                tbxValue3.Text = DisValue[3].ToString("f3");
                tbxValue4.Text = DisValue[4].ToString("f3");
                tbxValue5.Text = DisValue[5].ToString("f3");
                tbxValue6.Text = DisValue[6].ToString("f3");
                tbxValue7.Text = DisValue[7].ToString("f3");
            }
        }
        /// <summary>
        /// CRC16 校验计算
        /// </summary>
        /// <param name="str">传入的字符串</param>
        /// <param name="len">长度</param>
        /// <returns>crc16校验码</returns>
        private ushort ModbusCRC16(byte[] str, int len)
        {
            //step1:	
            ushort crc = 0xFFFF;
            ushort flag = 0;
            for (int i = 0; i < len; i++)
            {
                //step2:
                flag = (ushort)((str[i]) & 0xFF);
                crc ^= flag;

                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x01) != 0)
                    {
                        crc >>= 1;
                        crc ^= 0xA001;
                    }
                    else
                    {
                        crc >>= 1;
                    }
                }

            }
            // Swaps the bytes, for example 0x0A84 becomes 0x840A, so callers can write crc >> 8
            // first and still send the low CRC byte first.
            flag = (byte)((crc & 0xFF));
            crc >>= 8;
            crc |= (ushort)(flag << 8);
            return crc;    //4:返回CRC状态
        }

        /// <summary>
        /// LRC计算加32
        /// </summary>
        /// <param name="str"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private byte ModbusLRC(byte[] str, int len)
        {
            byte lrc = 0;
            //求和
            for (int i = 0; i < len; i++)
            {
                lrc += str[i];
            }
            if ((lrc & 0x7F) <= 0x20)
            {
                lrc += 0x20;
            }
            lrc &= 0x7F;
            return lrc;
        }
        /// <summary>
        /// Turns one nibble into an uppercase hex digit: HL 0 takes the low nibble, any other HL
        /// the high one. For 0x3C, HL 1 gives '3' and HL 0 gives 'C', since 12 + 0x37 = 0x43.
        /// </summary>
        private byte HexToAscii(byte dat, byte HL)
        {
            byte temp = 0;

	        if(HL == 0)
            {
                    temp = (byte)(dat & 0x0F);
            }
	        else
            {
                    temp = (byte)(dat >> 4);
            }
	        if(temp >= 0 && temp < 10)
            {
                    temp += 0x30;
            }
	        else
            {
                    temp += 0x37;
            }
	        return temp;
        }
        /// <summary>
        /// Joins two hex digit characters into a byte, for example '3' and 'C' give 0x3C. Only
        /// '0'–'9' and uppercase 'A'–'F' are read; any other character, lowercase included, counts
        /// as 0.
        /// </summary>
        private byte AsciiToHex(byte High, byte Low)
        {
            byte Hi = 0;
	        byte Low_H = 0;
			
	        if((High >= 0x41) && (High <= 0x46))
            {
                    Hi = (byte)(High - 0x41 + 0x0A);
            }
	        else
            {
                    if((High >= 0x30) && (High <= 0x39))
                    {
                        Hi = (byte)(High - 0x30);
                    }

            }

	
	        if((Low >= 0x41) && (Low <= 0x46))
            {
                    Low_H = (byte)(Low - 0x41 + 0x0A);
            }
	        else
            {
                    if((Low >= 0x30) && (Low <= 0x39))
                    {
                        Low_H = (byte)(Low - 0x30);
                    }
            }

	        return (byte)((Hi << 4) | Low_H);

        }
    }
}
