namespace TORTEDOR
{
    partial class TORTEDOR
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            

            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TORTEDOR));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.picComStatus = new System.Windows.Forms.PictureBox();
            this.btnComCtrl = new System.Windows.Forms.Button();
            this.cbxParity = new System.Windows.Forms.ComboBox();
            this.cbxStopBits = new System.Windows.Forms.ComboBox();
            this.cbxDataBits = new System.Windows.Forms.ComboBox();
            this.cbxBaudRate = new System.Windows.Forms.ComboBox();
            this.cbxSerialPort = new System.Windows.Forms.ComboBox();
            this.lbeParityBits = new System.Windows.Forms.Label();
            this.lbeStopBits = new System.Windows.Forms.Label();
            this.lbeDataBits = new System.Windows.Forms.Label();
            this.lbeBaudRate = new System.Windows.Forms.Label();
            this.lbeComPortNo = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbxDeviceAddr = new System.Windows.Forms.ComboBox();
            this.lbeCurrentDeviceAddr = new System.Windows.Forms.Label();
            this.gSetting = new System.Windows.Forms.GroupBox();
            this.btnSetBaudrate = new System.Windows.Forms.Button();
            this.lbeBaudRateSet = new System.Windows.Forms.Label();
            this.cbxSetAddr = new System.Windows.Forms.ComboBox();
            this.cbxSetBaudRate = new System.Windows.Forms.ComboBox();
            this.btnSetAddr = new System.Windows.Forms.Button();
            this.lbeDeviceAddrSet = new System.Windows.Forms.Label();
            this.btnReadDevice = new System.Windows.Forms.Button();
            this.lbeLanguage = new System.Windows.Forms.Label();
            this.cbxLanguage = new System.Windows.Forms.ComboBox();
            this.tbxDisplay = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.lbeDeviceInfo = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.grbRand = new System.Windows.Forms.GroupBox();
            this.btnRand7 = new System.Windows.Forms.Button();
            this.btnRand6 = new System.Windows.Forms.Button();
            this.btnRand5 = new System.Windows.Forms.Button();
            this.btnRand4 = new System.Windows.Forms.Button();
            this.btnRand3 = new System.Windows.Forms.Button();
            this.btnRand2 = new System.Windows.Forms.Button();
            this.btnRand1 = new System.Windows.Forms.Button();
            this.lbeRand7 = new System.Windows.Forms.Label();
            this.lbeRand6 = new System.Windows.Forms.Label();
            this.lbeRand5 = new System.Windows.Forms.Label();
            this.lbeRand4 = new System.Windows.Forms.Label();
            this.lbeRand3 = new System.Windows.Forms.Label();
            this.lbeRand2 = new System.Windows.Forms.Label();
            this.lbeRand1 = new System.Windows.Forms.Label();
            this.lbeRand0 = new System.Windows.Forms.Label();
            this.btnRand0 = new System.Windows.Forms.Button();
            this.btnReadRand = new System.Windows.Forms.Button();
            this.cbxRandCh7 = new System.Windows.Forms.ComboBox();
            this.cbxRandCh6 = new System.Windows.Forms.ComboBox();
            this.cbxRandCh5 = new System.Windows.Forms.ComboBox();
            this.cbxRandCh4 = new System.Windows.Forms.ComboBox();
            this.cbxRandCh3 = new System.Windows.Forms.ComboBox();
            this.cbxRandCh2 = new System.Windows.Forms.ComboBox();
            this.cbxRandCh1 = new System.Windows.Forms.ComboBox();
            this.cbxRandCh0 = new System.Windows.Forms.ComboBox();
            this.grbValue = new System.Windows.Forms.GroupBox();
            this.btnReadContinue = new System.Windows.Forms.Button();
            this.btnReadInput = new System.Windows.Forms.Button();
            this.btnRead7 = new System.Windows.Forms.Button();
            this.btnRead6 = new System.Windows.Forms.Button();
            this.btnRead5 = new System.Windows.Forms.Button();
            this.btnRead4 = new System.Windows.Forms.Button();
            this.btnRead3 = new System.Windows.Forms.Button();
            this.btnRead2 = new System.Windows.Forms.Button();
            this.btnRead1 = new System.Windows.Forms.Button();
            this.btnRead0 = new System.Windows.Forms.Button();
            this.lbeUnit7 = new System.Windows.Forms.Label();
            this.lbeUnit6 = new System.Windows.Forms.Label();
            this.lbeUnit5 = new System.Windows.Forms.Label();
            this.lbeUnit4 = new System.Windows.Forms.Label();
            this.lbeUnit3 = new System.Windows.Forms.Label();
            this.lbeUnit2 = new System.Windows.Forms.Label();
            this.lbeUnit1 = new System.Windows.Forms.Label();
            this.lbeUnit0 = new System.Windows.Forms.Label();
            this.lbeValue7 = new System.Windows.Forms.Label();
            this.lbeValue6 = new System.Windows.Forms.Label();
            this.lbeValue5 = new System.Windows.Forms.Label();
            this.lbeValue4 = new System.Windows.Forms.Label();
            this.lbeValue3 = new System.Windows.Forms.Label();
            this.lbeValue2 = new System.Windows.Forms.Label();
            this.lbeValue1 = new System.Windows.Forms.Label();
            this.lbeValue0 = new System.Windows.Forms.Label();
            this.tbxValue7 = new System.Windows.Forms.TextBox();
            this.tbxValue6 = new System.Windows.Forms.TextBox();
            this.tbxValue5 = new System.Windows.Forms.TextBox();
            this.tbxValue4 = new System.Windows.Forms.TextBox();
            this.tbxValue3 = new System.Windows.Forms.TextBox();
            this.tbxValue2 = new System.Windows.Forms.TextBox();
            this.tbxValue1 = new System.Windows.Forms.TextBox();
            this.tbxValue0 = new System.Windows.Forms.TextBox();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picComStatus)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.gSetting.SuspendLayout();
            this.grbRand.SuspendLayout();
            this.grbValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.picComStatus);
            this.groupBox3.Controls.Add(this.btnComCtrl);
            this.groupBox3.Controls.Add(this.cbxParity);
            this.groupBox3.Controls.Add(this.cbxStopBits);
            this.groupBox3.Controls.Add(this.cbxDataBits);
            this.groupBox3.Controls.Add(this.cbxBaudRate);
            this.groupBox3.Controls.Add(this.cbxSerialPort);
            this.groupBox3.Controls.Add(this.lbeParityBits);
            this.groupBox3.Controls.Add(this.lbeStopBits);
            this.groupBox3.Controls.Add(this.lbeDataBits);
            this.groupBox3.Controls.Add(this.lbeBaudRate);
            this.groupBox3.Controls.Add(this.lbeComPortNo);
            this.groupBox3.Location = new System.Drawing.Point(3, 2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(231, 197);
            this.groupBox3.TabIndex = 74;
            this.groupBox3.TabStop = false;
            // 
            // picComStatus
            // 
            this.picComStatus.Image = global::TORTEDOR.Properties.Resources.OFF;
            this.picComStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picComStatus.Location = new System.Drawing.Point(16, 155);
            this.picComStatus.Name = "picComStatus";
            this.picComStatus.Size = new System.Drawing.Size(26, 26);
            this.picComStatus.TabIndex = 11;
            this.picComStatus.TabStop = false;
            // 
            // btnComCtrl
            // 
            this.btnComCtrl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnComCtrl.Location = new System.Drawing.Point(104, 155);
            this.btnComCtrl.Name = "btnComCtrl";
            this.btnComCtrl.Size = new System.Drawing.Size(98, 26);
            this.btnComCtrl.TabIndex = 10;
            this.btnComCtrl.Text = "打开串口";
            this.btnComCtrl.UseVisualStyleBackColor = true;
            this.btnComCtrl.Click += new System.EventHandler(this.btnComCtrl_Click);
            // 
            // cbxParity
            // 
            this.cbxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxParity.FormattingEnabled = true;
            this.cbxParity.Location = new System.Drawing.Point(89, 129);
            this.cbxParity.Name = "cbxParity";
            this.cbxParity.Size = new System.Drawing.Size(113, 20);
            this.cbxParity.TabIndex = 9;
            this.cbxParity.SelectedIndexChanged += new System.EventHandler(this.cbxParity_SelectedIndexChanged);
            // 
            // cbxStopBits
            // 
            this.cbxStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStopBits.FormattingEnabled = true;
            this.cbxStopBits.Location = new System.Drawing.Point(89, 103);
            this.cbxStopBits.Name = "cbxStopBits";
            this.cbxStopBits.Size = new System.Drawing.Size(113, 20);
            this.cbxStopBits.TabIndex = 8;
            // 
            // cbxDataBits
            // 
            this.cbxDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDataBits.FormattingEnabled = true;
            this.cbxDataBits.Location = new System.Drawing.Point(89, 77);
            this.cbxDataBits.Name = "cbxDataBits";
            this.cbxDataBits.Size = new System.Drawing.Size(113, 20);
            this.cbxDataBits.TabIndex = 7;
            // 
            // cbxBaudRate
            // 
            this.cbxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBaudRate.FormattingEnabled = true;
            this.cbxBaudRate.Location = new System.Drawing.Point(89, 51);
            this.cbxBaudRate.Name = "cbxBaudRate";
            this.cbxBaudRate.Size = new System.Drawing.Size(113, 20);
            this.cbxBaudRate.TabIndex = 6;
            this.cbxBaudRate.SelectedIndexChanged += new System.EventHandler(this.cbxBaudRate_SelectedIndexChanged);
            // 
            // cbxSerialPort
            // 
            this.cbxSerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSerialPort.FormattingEnabled = true;
            this.cbxSerialPort.Location = new System.Drawing.Point(89, 25);
            this.cbxSerialPort.Name = "cbxSerialPort";
            this.cbxSerialPort.Size = new System.Drawing.Size(113, 20);
            this.cbxSerialPort.TabIndex = 5;
            // 
            // lbeParityBits
            // 
            this.lbeParityBits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbeParityBits.Location = new System.Drawing.Point(4, 132);
            this.lbeParityBits.Name = "lbeParityBits";
            this.lbeParityBits.Size = new System.Drawing.Size(100, 23);
            this.lbeParityBits.TabIndex = 4;
            this.lbeParityBits.Text = "校验位：";
            // 
            // lbeStopBits
            // 
            this.lbeStopBits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbeStopBits.Location = new System.Drawing.Point(4, 106);
            this.lbeStopBits.Name = "lbeStopBits";
            this.lbeStopBits.Size = new System.Drawing.Size(100, 23);
            this.lbeStopBits.TabIndex = 3;
            this.lbeStopBits.Text = "停止位：";
            // 
            // lbeDataBits
            // 
            this.lbeDataBits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbeDataBits.Location = new System.Drawing.Point(4, 80);
            this.lbeDataBits.Name = "lbeDataBits";
            this.lbeDataBits.Size = new System.Drawing.Size(100, 23);
            this.lbeDataBits.TabIndex = 2;
            this.lbeDataBits.Text = "数据位：";
            // 
            // lbeBaudRate
            // 
            this.lbeBaudRate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbeBaudRate.Location = new System.Drawing.Point(4, 54);
            this.lbeBaudRate.Name = "lbeBaudRate";
            this.lbeBaudRate.Size = new System.Drawing.Size(100, 23);
            this.lbeBaudRate.TabIndex = 1;
            this.lbeBaudRate.Text = "波特率：";
            // 
            // lbeComPortNo
            // 
            this.lbeComPortNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbeComPortNo.Location = new System.Drawing.Point(4, 28);
            this.lbeComPortNo.Name = "lbeComPortNo";
            this.lbeComPortNo.Size = new System.Drawing.Size(100, 23);
            this.lbeComPortNo.TabIndex = 0;
            this.lbeComPortNo.Text = "串口号：";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbxDeviceAddr);
            this.groupBox4.Controls.Add(this.lbeCurrentDeviceAddr);
            this.groupBox4.Location = new System.Drawing.Point(3, 205);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(231, 78);
            this.groupBox4.TabIndex = 85;
            this.groupBox4.TabStop = false;
            // 
            // cbxDeviceAddr
            // 
            this.cbxDeviceAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDeviceAddr.FormattingEnabled = true;
            this.cbxDeviceAddr.Location = new System.Drawing.Point(99, 26);
            this.cbxDeviceAddr.Name = "cbxDeviceAddr";
            this.cbxDeviceAddr.Size = new System.Drawing.Size(103, 20);
            this.cbxDeviceAddr.TabIndex = 70;
            this.cbxDeviceAddr.SelectedIndexChanged += new System.EventHandler(this.cbxDeviceAddr_SelectedIndexChanged);
            // 
            // lbeCurrentDeviceAddr
            // 
            this.lbeCurrentDeviceAddr.Font = new System.Drawing.Font("宋体", 9F);
            this.lbeCurrentDeviceAddr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbeCurrentDeviceAddr.Location = new System.Drawing.Point(4, 26);
            this.lbeCurrentDeviceAddr.Name = "lbeCurrentDeviceAddr";
            this.lbeCurrentDeviceAddr.Size = new System.Drawing.Size(89, 38);
            this.lbeCurrentDeviceAddr.TabIndex = 72;
            this.lbeCurrentDeviceAddr.Text = "当前设备地址：";
            // 
            // gSetting
            // 
            this.gSetting.Controls.Add(this.btnSetBaudrate);
            this.gSetting.Controls.Add(this.lbeBaudRateSet);
            this.gSetting.Controls.Add(this.cbxSetAddr);
            this.gSetting.Controls.Add(this.cbxSetBaudRate);
            this.gSetting.Controls.Add(this.btnSetAddr);
            this.gSetting.Controls.Add(this.lbeDeviceAddrSet);
            this.gSetting.Location = new System.Drawing.Point(3, 289);
            this.gSetting.Name = "gSetting";
            this.gSetting.Size = new System.Drawing.Size(231, 112);
            this.gSetting.TabIndex = 86;
            this.gSetting.TabStop = false;
            this.gSetting.Text = "设置";
            // 
            // btnSetBaudrate
            // 
            this.btnSetBaudrate.Location = new System.Drawing.Point(178, 69);
            this.btnSetBaudrate.Name = "btnSetBaudrate";
            this.btnSetBaudrate.Size = new System.Drawing.Size(47, 23);
            this.btnSetBaudrate.TabIndex = 72;
            this.btnSetBaudrate.Text = "写入";
            this.btnSetBaudrate.UseVisualStyleBackColor = true;
            this.btnSetBaudrate.Click += new System.EventHandler(this.btnSetBaudrate_Click);
            // 
            // lbeBaudRateSet
            // 
            this.lbeBaudRateSet.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbeBaudRateSet.Location = new System.Drawing.Point(9, 69);
            this.lbeBaudRateSet.Name = "lbeBaudRateSet";
            this.lbeBaudRateSet.Size = new System.Drawing.Size(62, 23);
            this.lbeBaudRateSet.TabIndex = 71;
            this.lbeBaudRateSet.Text = "波特率：";
            // 
            // cbxSetAddr
            // 
            this.cbxSetAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSetAddr.FormattingEnabled = true;
            this.cbxSetAddr.Location = new System.Drawing.Point(81, 20);
            this.cbxSetAddr.Name = "cbxSetAddr";
            this.cbxSetAddr.Size = new System.Drawing.Size(84, 20);
            this.cbxSetAddr.TabIndex = 68;
            this.cbxSetAddr.SelectedIndexChanged += new System.EventHandler(this.cbxSetAddr_SelectedIndexChanged);
            // 
            // cbxSetBaudRate
            // 
            this.cbxSetBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSetBaudRate.FormattingEnabled = true;
            this.cbxSetBaudRate.Location = new System.Drawing.Point(81, 69);
            this.cbxSetBaudRate.Name = "cbxSetBaudRate";
            this.cbxSetBaudRate.Size = new System.Drawing.Size(84, 20);
            this.cbxSetBaudRate.TabIndex = 67;
            this.cbxSetBaudRate.SelectedIndexChanged += new System.EventHandler(this.cbxSetBaudRate_SelectedIndexChanged);
            // 
            // btnSetAddr
            // 
            this.btnSetAddr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSetAddr.Location = new System.Drawing.Point(178, 20);
            this.btnSetAddr.Name = "btnSetAddr";
            this.btnSetAddr.Size = new System.Drawing.Size(47, 23);
            this.btnSetAddr.TabIndex = 15;
            this.btnSetAddr.Text = "写入";
            this.btnSetAddr.UseVisualStyleBackColor = true;
            this.btnSetAddr.Click += new System.EventHandler(this.btnSetAddr_Click);
            // 
            // lbeDeviceAddrSet
            // 
            this.lbeDeviceAddrSet.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbeDeviceAddrSet.Location = new System.Drawing.Point(6, 20);
            this.lbeDeviceAddrSet.Name = "lbeDeviceAddrSet";
            this.lbeDeviceAddrSet.Size = new System.Drawing.Size(65, 37);
            this.lbeDeviceAddrSet.TabIndex = 69;
            this.lbeDeviceAddrSet.Text = "设备地址：";
            // 
            // btnReadDevice
            // 
            this.btnReadDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnReadDevice.Location = new System.Drawing.Point(12, 419);
            this.btnReadDevice.Name = "btnReadDevice";
            this.btnReadDevice.Size = new System.Drawing.Size(123, 27);
            this.btnReadDevice.TabIndex = 87;
            this.btnReadDevice.Text = "设备识别";
            this.btnReadDevice.UseVisualStyleBackColor = true;
            this.btnReadDevice.Click += new System.EventHandler(this.btnReadDevice_Click);
            // 
            // lbeLanguage
            // 
            this.lbeLanguage.AutoSize = true;
            this.lbeLanguage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbeLanguage.Location = new System.Drawing.Point(562, 2);
            this.lbeLanguage.Name = "lbeLanguage";
            this.lbeLanguage.Size = new System.Drawing.Size(59, 12);
            this.lbeLanguage.TabIndex = 91;
            this.lbeLanguage.Text = "Language:";
            // 
            // cbxLanguage
            // 
            this.cbxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLanguage.FormattingEnabled = true;
            this.cbxLanguage.Location = new System.Drawing.Point(637, 2);
            this.cbxLanguage.Name = "cbxLanguage";
            this.cbxLanguage.Size = new System.Drawing.Size(100, 20);
            this.cbxLanguage.TabIndex = 92;
            this.cbxLanguage.SelectedIndexChanged += new System.EventHandler(this.cbxLanguage_SelectedIndexChanged);
            // 
            // tbxDisplay
            // 
            this.tbxDisplay.BackColor = System.Drawing.Color.White;
            this.tbxDisplay.Location = new System.Drawing.Point(252, 312);
            this.tbxDisplay.Multiline = true;
            this.tbxDisplay.Name = "tbxDisplay";
            this.tbxDisplay.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxDisplay.Size = new System.Drawing.Size(419, 101);
            this.tbxDisplay.TabIndex = 97;
            // 
            // btnClear
            // 
            this.btnClear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClear.Location = new System.Drawing.Point(687, 376);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(62, 37);
            this.btnClear.TabIndex = 98;
            this.btnClear.Text = "清除";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lbeDeviceInfo
            // 
            this.lbeDeviceInfo.AutoSize = true;
            this.lbeDeviceInfo.Location = new System.Drawing.Point(141, 426);
            this.lbeDeviceInfo.Name = "lbeDeviceInfo";
            this.lbeDeviceInfo.Size = new System.Drawing.Size(65, 12);
            this.lbeDeviceInfo.TabIndex = 99;
            this.lbeDeviceInfo.Text = "设备信息：";
            // 
            // grbRand
            // 
            this.grbRand.Controls.Add(this.btnRand7);
            this.grbRand.Controls.Add(this.btnRand6);
            this.grbRand.Controls.Add(this.btnRand5);
            this.grbRand.Controls.Add(this.btnRand4);
            this.grbRand.Controls.Add(this.btnRand3);
            this.grbRand.Controls.Add(this.btnRand2);
            this.grbRand.Controls.Add(this.btnRand1);
            this.grbRand.Controls.Add(this.lbeRand7);
            this.grbRand.Controls.Add(this.lbeRand6);
            this.grbRand.Controls.Add(this.lbeRand5);
            this.grbRand.Controls.Add(this.lbeRand4);
            this.grbRand.Controls.Add(this.lbeRand3);
            this.grbRand.Controls.Add(this.lbeRand2);
            this.grbRand.Controls.Add(this.lbeRand1);
            this.grbRand.Controls.Add(this.lbeRand0);
            this.grbRand.Controls.Add(this.btnRand0);
            this.grbRand.Controls.Add(this.btnReadRand);
            this.grbRand.Controls.Add(this.cbxRandCh7);
            this.grbRand.Controls.Add(this.cbxRandCh6);
            this.grbRand.Controls.Add(this.cbxRandCh5);
            this.grbRand.Controls.Add(this.cbxRandCh4);
            this.grbRand.Controls.Add(this.cbxRandCh3);
            this.grbRand.Controls.Add(this.cbxRandCh2);
            this.grbRand.Controls.Add(this.cbxRandCh1);
            this.grbRand.Controls.Add(this.cbxRandCh0);
            this.grbRand.Location = new System.Drawing.Point(252, 27);
            this.grbRand.Name = "grbRand";
            this.grbRand.Size = new System.Drawing.Size(225, 279);
            this.grbRand.TabIndex = 100;
            this.grbRand.TabStop = false;
            this.grbRand.Text = "量程";
            // 
            // btnRand7
            // 
            this.btnRand7.Location = new System.Drawing.Point(145, 209);
            this.btnRand7.Name = "btnRand7";
            this.btnRand7.Size = new System.Drawing.Size(58, 23);
            this.btnRand7.TabIndex = 24;
            this.btnRand7.Text = "修改";
            this.btnRand7.UseVisualStyleBackColor = true;
            this.btnRand7.Click += new System.EventHandler(this.btnRand7_Click);
            // 
            // btnRand6
            // 
            this.btnRand6.Location = new System.Drawing.Point(145, 183);
            this.btnRand6.Name = "btnRand6";
            this.btnRand6.Size = new System.Drawing.Size(58, 23);
            this.btnRand6.TabIndex = 23;
            this.btnRand6.Text = "修改";
            this.btnRand6.UseVisualStyleBackColor = true;
            this.btnRand6.Click += new System.EventHandler(this.btnRand6_Click);
            // 
            // btnRand5
            // 
            this.btnRand5.Location = new System.Drawing.Point(145, 157);
            this.btnRand5.Name = "btnRand5";
            this.btnRand5.Size = new System.Drawing.Size(58, 23);
            this.btnRand5.TabIndex = 22;
            this.btnRand5.Text = "修改";
            this.btnRand5.UseVisualStyleBackColor = true;
            this.btnRand5.Click += new System.EventHandler(this.btnRand5_Click);
            // 
            // btnRand4
            // 
            this.btnRand4.Location = new System.Drawing.Point(145, 130);
            this.btnRand4.Name = "btnRand4";
            this.btnRand4.Size = new System.Drawing.Size(58, 23);
            this.btnRand4.TabIndex = 21;
            this.btnRand4.Text = "修改";
            this.btnRand4.UseVisualStyleBackColor = true;
            this.btnRand4.Click += new System.EventHandler(this.btnRand4_Click);
            // 
            // btnRand3
            // 
            this.btnRand3.Location = new System.Drawing.Point(145, 104);
            this.btnRand3.Name = "btnRand3";
            this.btnRand3.Size = new System.Drawing.Size(58, 23);
            this.btnRand3.TabIndex = 20;
            this.btnRand3.Text = "修改";
            this.btnRand3.UseVisualStyleBackColor = true;
            this.btnRand3.Click += new System.EventHandler(this.btnRand3_Click);
            // 
            // btnRand2
            // 
            this.btnRand2.Location = new System.Drawing.Point(145, 75);
            this.btnRand2.Name = "btnRand2";
            this.btnRand2.Size = new System.Drawing.Size(58, 23);
            this.btnRand2.TabIndex = 19;
            this.btnRand2.Text = "修改";
            this.btnRand2.UseVisualStyleBackColor = true;
            this.btnRand2.Click += new System.EventHandler(this.btnRand2_Click);
            // 
            // btnRand1
            // 
            this.btnRand1.Location = new System.Drawing.Point(145, 50);
            this.btnRand1.Name = "btnRand1";
            this.btnRand1.Size = new System.Drawing.Size(58, 23);
            this.btnRand1.TabIndex = 18;
            this.btnRand1.Text = "修改";
            this.btnRand1.UseVisualStyleBackColor = true;
            this.btnRand1.Click += new System.EventHandler(this.btnRand1_Click);
            // 
            // lbeRand7
            // 
            this.lbeRand7.AutoSize = true;
            this.lbeRand7.Location = new System.Drawing.Point(15, 214);
            this.lbeRand7.Name = "lbeRand7";
            this.lbeRand7.Size = new System.Drawing.Size(29, 12);
            this.lbeRand7.TabIndex = 17;
            this.lbeRand7.Text = "VIN7";
            // 
            // lbeRand6
            // 
            this.lbeRand6.AutoSize = true;
            this.lbeRand6.Location = new System.Drawing.Point(15, 188);
            this.lbeRand6.Name = "lbeRand6";
            this.lbeRand6.Size = new System.Drawing.Size(29, 12);
            this.lbeRand6.TabIndex = 16;
            this.lbeRand6.Text = "VIN6";
            // 
            // lbeRand5
            // 
            this.lbeRand5.AutoSize = true;
            this.lbeRand5.Location = new System.Drawing.Point(15, 162);
            this.lbeRand5.Name = "lbeRand5";
            this.lbeRand5.Size = new System.Drawing.Size(29, 12);
            this.lbeRand5.TabIndex = 15;
            this.lbeRand5.Text = "VIN5";
            // 
            // lbeRand4
            // 
            this.lbeRand4.AutoSize = true;
            this.lbeRand4.Location = new System.Drawing.Point(15, 135);
            this.lbeRand4.Name = "lbeRand4";
            this.lbeRand4.Size = new System.Drawing.Size(29, 12);
            this.lbeRand4.TabIndex = 14;
            this.lbeRand4.Text = "VIN4";
            // 
            // lbeRand3
            // 
            this.lbeRand3.AutoSize = true;
            this.lbeRand3.Location = new System.Drawing.Point(15, 107);
            this.lbeRand3.Name = "lbeRand3";
            this.lbeRand3.Size = new System.Drawing.Size(29, 12);
            this.lbeRand3.TabIndex = 13;
            this.lbeRand3.Text = "VIN3";
            // 
            // lbeRand2
            // 
            this.lbeRand2.AutoSize = true;
            this.lbeRand2.Location = new System.Drawing.Point(16, 79);
            this.lbeRand2.Name = "lbeRand2";
            this.lbeRand2.Size = new System.Drawing.Size(29, 12);
            this.lbeRand2.TabIndex = 12;
            this.lbeRand2.Text = "VIN2";
            // 
            // lbeRand1
            // 
            this.lbeRand1.AutoSize = true;
            this.lbeRand1.Location = new System.Drawing.Point(16, 53);
            this.lbeRand1.Name = "lbeRand1";
            this.lbeRand1.Size = new System.Drawing.Size(29, 12);
            this.lbeRand1.TabIndex = 11;
            this.lbeRand1.Text = "VIN1";
            // 
            // lbeRand0
            // 
            this.lbeRand0.AutoSize = true;
            this.lbeRand0.Location = new System.Drawing.Point(15, 29);
            this.lbeRand0.Name = "lbeRand0";
            this.lbeRand0.Size = new System.Drawing.Size(29, 12);
            this.lbeRand0.TabIndex = 10;
            this.lbeRand0.Text = "VIN0";
            // 
            // btnRand0
            // 
            this.btnRand0.Location = new System.Drawing.Point(145, 22);
            this.btnRand0.Name = "btnRand0";
            this.btnRand0.Size = new System.Drawing.Size(58, 24);
            this.btnRand0.TabIndex = 9;
            this.btnRand0.Text = "修改";
            this.btnRand0.UseVisualStyleBackColor = true;
            this.btnRand0.Click += new System.EventHandler(this.btnRand0_Click);
            // 
            // btnReadRand
            // 
            this.btnReadRand.Location = new System.Drawing.Point(54, 242);
            this.btnReadRand.Name = "btnReadRand";
            this.btnReadRand.Size = new System.Drawing.Size(98, 31);
            this.btnReadRand.TabIndex = 8;
            this.btnReadRand.Text = "一键读入";
            this.btnReadRand.UseVisualStyleBackColor = true;
            this.btnReadRand.Click += new System.EventHandler(this.btnReadRand_Click);
            // 
            // cbxRandCh7
            // 
            this.cbxRandCh7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRandCh7.FormattingEnabled = true;
            this.cbxRandCh7.Location = new System.Drawing.Point(54, 212);
            this.cbxRandCh7.Name = "cbxRandCh7";
            this.cbxRandCh7.Size = new System.Drawing.Size(83, 20);
            this.cbxRandCh7.TabIndex = 7;
            this.cbxRandCh7.SelectedIndexChanged += new System.EventHandler(this.cbxRandCh7_SelectedIndexChanged);
            // 
            // cbxRandCh6
            // 
            this.cbxRandCh6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRandCh6.FormattingEnabled = true;
            this.cbxRandCh6.Location = new System.Drawing.Point(54, 185);
            this.cbxRandCh6.Name = "cbxRandCh6";
            this.cbxRandCh6.Size = new System.Drawing.Size(83, 20);
            this.cbxRandCh6.TabIndex = 6;
            this.cbxRandCh6.SelectedIndexChanged += new System.EventHandler(this.cbxRandCh6_SelectedIndexChanged);
            // 
            // cbxRandCh5
            // 
            this.cbxRandCh5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRandCh5.FormattingEnabled = true;
            this.cbxRandCh5.Location = new System.Drawing.Point(54, 157);
            this.cbxRandCh5.Name = "cbxRandCh5";
            this.cbxRandCh5.Size = new System.Drawing.Size(83, 20);
            this.cbxRandCh5.TabIndex = 5;
            this.cbxRandCh5.SelectedIndexChanged += new System.EventHandler(this.cbxRandCh5_SelectedIndexChanged);
            // 
            // cbxRandCh4
            // 
            this.cbxRandCh4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRandCh4.FormattingEnabled = true;
            this.cbxRandCh4.Location = new System.Drawing.Point(54, 130);
            this.cbxRandCh4.Name = "cbxRandCh4";
            this.cbxRandCh4.Size = new System.Drawing.Size(83, 20);
            this.cbxRandCh4.TabIndex = 4;
            this.cbxRandCh4.SelectedIndexChanged += new System.EventHandler(this.cbxRandCh4_SelectedIndexChanged);
            // 
            // cbxRandCh3
            // 
            this.cbxRandCh3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRandCh3.FormattingEnabled = true;
            this.cbxRandCh3.Location = new System.Drawing.Point(54, 102);
            this.cbxRandCh3.Name = "cbxRandCh3";
            this.cbxRandCh3.Size = new System.Drawing.Size(83, 20);
            this.cbxRandCh3.TabIndex = 3;
            this.cbxRandCh3.SelectedIndexChanged += new System.EventHandler(this.cbxRandCh3_SelectedIndexChanged);
            // 
            // cbxRandCh2
            // 
            this.cbxRandCh2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRandCh2.FormattingEnabled = true;
            this.cbxRandCh2.Location = new System.Drawing.Point(54, 76);
            this.cbxRandCh2.Name = "cbxRandCh2";
            this.cbxRandCh2.Size = new System.Drawing.Size(83, 20);
            this.cbxRandCh2.TabIndex = 2;
            this.cbxRandCh2.SelectedIndexChanged += new System.EventHandler(this.cbxRandCh2_SelectedIndexChanged);
            // 
            // cbxRandCh1
            // 
            this.cbxRandCh1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRandCh1.FormattingEnabled = true;
            this.cbxRandCh1.Location = new System.Drawing.Point(54, 50);
            this.cbxRandCh1.Name = "cbxRandCh1";
            this.cbxRandCh1.Size = new System.Drawing.Size(83, 20);
            this.cbxRandCh1.TabIndex = 1;
            this.cbxRandCh1.SelectedIndexChanged += new System.EventHandler(this.cbxRandCh1_SelectedIndexChanged);
            // 
            // cbxRandCh0
            // 
            this.cbxRandCh0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRandCh0.FormattingEnabled = true;
            this.cbxRandCh0.Location = new System.Drawing.Point(54, 24);
            this.cbxRandCh0.Name = "cbxRandCh0";
            this.cbxRandCh0.Size = new System.Drawing.Size(83, 20);
            this.cbxRandCh0.TabIndex = 0;
            this.cbxRandCh0.SelectedIndexChanged += new System.EventHandler(this.cbxRandCh0_SelectedIndexChanged);
            // 
            // grbValue
            // 
            this.grbValue.Controls.Add(this.btnReadContinue);
            this.grbValue.Controls.Add(this.btnReadInput);
            this.grbValue.Controls.Add(this.btnRead7);
            this.grbValue.Controls.Add(this.btnRead6);
            this.grbValue.Controls.Add(this.btnRead5);
            this.grbValue.Controls.Add(this.btnRead4);
            this.grbValue.Controls.Add(this.btnRead3);
            this.grbValue.Controls.Add(this.btnRead2);
            this.grbValue.Controls.Add(this.btnRead1);
            this.grbValue.Controls.Add(this.btnRead0);
            this.grbValue.Controls.Add(this.lbeUnit7);
            this.grbValue.Controls.Add(this.lbeUnit6);
            this.grbValue.Controls.Add(this.lbeUnit5);
            this.grbValue.Controls.Add(this.lbeUnit4);
            this.grbValue.Controls.Add(this.lbeUnit3);
            this.grbValue.Controls.Add(this.lbeUnit2);
            this.grbValue.Controls.Add(this.lbeUnit1);
            this.grbValue.Controls.Add(this.lbeUnit0);
            this.grbValue.Controls.Add(this.lbeValue7);
            this.grbValue.Controls.Add(this.lbeValue6);
            this.grbValue.Controls.Add(this.lbeValue5);
            this.grbValue.Controls.Add(this.lbeValue4);
            this.grbValue.Controls.Add(this.lbeValue3);
            this.grbValue.Controls.Add(this.lbeValue2);
            this.grbValue.Controls.Add(this.lbeValue1);
            this.grbValue.Controls.Add(this.lbeValue0);
            this.grbValue.Controls.Add(this.tbxValue7);
            this.grbValue.Controls.Add(this.tbxValue6);
            this.grbValue.Controls.Add(this.tbxValue5);
            this.grbValue.Controls.Add(this.tbxValue4);
            this.grbValue.Controls.Add(this.tbxValue3);
            this.grbValue.Controls.Add(this.tbxValue2);
            this.grbValue.Controls.Add(this.tbxValue1);
            this.grbValue.Controls.Add(this.tbxValue0);
            this.grbValue.Location = new System.Drawing.Point(483, 27);
            this.grbValue.Name = "grbValue";
            this.grbValue.Size = new System.Drawing.Size(235, 279);
            this.grbValue.TabIndex = 101;
            this.grbValue.TabStop = false;
            this.grbValue.Text = "测量值";
            // 
            // btnReadContinue
            // 
            this.btnReadContinue.Location = new System.Drawing.Point(116, 242);
            this.btnReadContinue.Name = "btnReadContinue";
            this.btnReadContinue.Size = new System.Drawing.Size(93, 31);
            this.btnReadContinue.TabIndex = 33;
            this.btnReadContinue.Text = "连续读";
            this.btnReadContinue.UseVisualStyleBackColor = true;
            this.btnReadContinue.Click += new System.EventHandler(this.btnReadContinue_Click);
            // 
            // btnReadInput
            // 
            this.btnReadInput.Location = new System.Drawing.Point(24, 242);
            this.btnReadInput.Name = "btnReadInput";
            this.btnReadInput.Size = new System.Drawing.Size(86, 31);
            this.btnReadInput.TabIndex = 32;
            this.btnReadInput.Text = "一键读入";
            this.btnReadInput.UseVisualStyleBackColor = true;
            this.btnReadInput.Click += new System.EventHandler(this.btnReadInput_Click);
            // 
            // btnRead7
            // 
            this.btnRead7.Location = new System.Drawing.Point(164, 207);
            this.btnRead7.Name = "btnRead7";
            this.btnRead7.Size = new System.Drawing.Size(65, 23);
            this.btnRead7.TabIndex = 31;
            this.btnRead7.Text = "读入";
            this.btnRead7.UseVisualStyleBackColor = true;
            this.btnRead7.Click += new System.EventHandler(this.btnRead7_Click);
            // 
            // btnRead6
            // 
            this.btnRead6.Location = new System.Drawing.Point(164, 180);
            this.btnRead6.Name = "btnRead6";
            this.btnRead6.Size = new System.Drawing.Size(65, 23);
            this.btnRead6.TabIndex = 30;
            this.btnRead6.Text = "读入";
            this.btnRead6.UseVisualStyleBackColor = true;
            this.btnRead6.Click += new System.EventHandler(this.btnRead6_Click);
            // 
            // btnRead5
            // 
            this.btnRead5.Location = new System.Drawing.Point(164, 154);
            this.btnRead5.Name = "btnRead5";
            this.btnRead5.Size = new System.Drawing.Size(65, 23);
            this.btnRead5.TabIndex = 29;
            this.btnRead5.Text = "读入";
            this.btnRead5.UseVisualStyleBackColor = true;
            this.btnRead5.Click += new System.EventHandler(this.btnRead5_Click);
            // 
            // btnRead4
            // 
            this.btnRead4.Location = new System.Drawing.Point(164, 126);
            this.btnRead4.Name = "btnRead4";
            this.btnRead4.Size = new System.Drawing.Size(65, 23);
            this.btnRead4.TabIndex = 28;
            this.btnRead4.Text = "读入";
            this.btnRead4.UseVisualStyleBackColor = true;
            this.btnRead4.Click += new System.EventHandler(this.btnRead4_Click);
            // 
            // btnRead3
            // 
            this.btnRead3.Location = new System.Drawing.Point(164, 99);
            this.btnRead3.Name = "btnRead3";
            this.btnRead3.Size = new System.Drawing.Size(65, 23);
            this.btnRead3.TabIndex = 27;
            this.btnRead3.Text = "读入";
            this.btnRead3.UseVisualStyleBackColor = true;
            this.btnRead3.Click += new System.EventHandler(this.btnRead3_Click);
            // 
            // btnRead2
            // 
            this.btnRead2.Location = new System.Drawing.Point(164, 71);
            this.btnRead2.Name = "btnRead2";
            this.btnRead2.Size = new System.Drawing.Size(65, 23);
            this.btnRead2.TabIndex = 26;
            this.btnRead2.Text = "读入";
            this.btnRead2.UseVisualStyleBackColor = true;
            this.btnRead2.Click += new System.EventHandler(this.btnRead2_Click);
            // 
            // btnRead1
            // 
            this.btnRead1.Location = new System.Drawing.Point(164, 45);
            this.btnRead1.Name = "btnRead1";
            this.btnRead1.Size = new System.Drawing.Size(65, 23);
            this.btnRead1.TabIndex = 25;
            this.btnRead1.Text = "读入";
            this.btnRead1.UseVisualStyleBackColor = true;
            this.btnRead1.Click += new System.EventHandler(this.btnRead1_Click);
            // 
            // btnRead0
            // 
            this.btnRead0.Location = new System.Drawing.Point(164, 18);
            this.btnRead0.Name = "btnRead0";
            this.btnRead0.Size = new System.Drawing.Size(65, 23);
            this.btnRead0.TabIndex = 24;
            this.btnRead0.Text = "读入";
            this.btnRead0.UseVisualStyleBackColor = true;
            this.btnRead0.Click += new System.EventHandler(this.btnRead0_Click);
            // 
            // lbeUnit7
            // 
            this.lbeUnit7.AutoSize = true;
            this.lbeUnit7.Location = new System.Drawing.Point(134, 214);
            this.lbeUnit7.Name = "lbeUnit7";
            this.lbeUnit7.Size = new System.Drawing.Size(11, 12);
            this.lbeUnit7.TabIndex = 23;
            this.lbeUnit7.Text = "V";
            // 
            // lbeUnit6
            // 
            this.lbeUnit6.AutoSize = true;
            this.lbeUnit6.Location = new System.Drawing.Point(134, 188);
            this.lbeUnit6.Name = "lbeUnit6";
            this.lbeUnit6.Size = new System.Drawing.Size(11, 12);
            this.lbeUnit6.TabIndex = 22;
            this.lbeUnit6.Text = "V";
            // 
            // lbeUnit5
            // 
            this.lbeUnit5.AutoSize = true;
            this.lbeUnit5.Location = new System.Drawing.Point(134, 160);
            this.lbeUnit5.Name = "lbeUnit5";
            this.lbeUnit5.Size = new System.Drawing.Size(11, 12);
            this.lbeUnit5.TabIndex = 21;
            this.lbeUnit5.Text = "V";
            // 
            // lbeUnit4
            // 
            this.lbeUnit4.AutoSize = true;
            this.lbeUnit4.Location = new System.Drawing.Point(134, 131);
            this.lbeUnit4.Name = "lbeUnit4";
            this.lbeUnit4.Size = new System.Drawing.Size(11, 12);
            this.lbeUnit4.TabIndex = 20;
            this.lbeUnit4.Text = "V";
            // 
            // lbeUnit3
            // 
            this.lbeUnit3.AutoSize = true;
            this.lbeUnit3.Location = new System.Drawing.Point(134, 105);
            this.lbeUnit3.Name = "lbeUnit3";
            this.lbeUnit3.Size = new System.Drawing.Size(11, 12);
            this.lbeUnit3.TabIndex = 19;
            this.lbeUnit3.Text = "V";
            // 
            // lbeUnit2
            // 
            this.lbeUnit2.AutoSize = true;
            this.lbeUnit2.Location = new System.Drawing.Point(134, 80);
            this.lbeUnit2.Name = "lbeUnit2";
            this.lbeUnit2.Size = new System.Drawing.Size(11, 12);
            this.lbeUnit2.TabIndex = 18;
            this.lbeUnit2.Text = "V";
            // 
            // lbeUnit1
            // 
            this.lbeUnit1.AutoSize = true;
            this.lbeUnit1.Location = new System.Drawing.Point(134, 52);
            this.lbeUnit1.Name = "lbeUnit1";
            this.lbeUnit1.Size = new System.Drawing.Size(11, 12);
            this.lbeUnit1.TabIndex = 17;
            this.lbeUnit1.Text = "V";
            // 
            // lbeUnit0
            // 
            this.lbeUnit0.AutoSize = true;
            this.lbeUnit0.Location = new System.Drawing.Point(134, 22);
            this.lbeUnit0.Name = "lbeUnit0";
            this.lbeUnit0.Size = new System.Drawing.Size(11, 12);
            this.lbeUnit0.TabIndex = 16;
            this.lbeUnit0.Text = "V";
            // 
            // lbeValue7
            // 
            this.lbeValue7.AutoSize = true;
            this.lbeValue7.Location = new System.Drawing.Point(14, 214);
            this.lbeValue7.Name = "lbeValue7";
            this.lbeValue7.Size = new System.Drawing.Size(29, 12);
            this.lbeValue7.TabIndex = 15;
            this.lbeValue7.Text = "VIN7";
            // 
            // lbeValue6
            // 
            this.lbeValue6.AutoSize = true;
            this.lbeValue6.Location = new System.Drawing.Point(14, 188);
            this.lbeValue6.Name = "lbeValue6";
            this.lbeValue6.Size = new System.Drawing.Size(29, 12);
            this.lbeValue6.TabIndex = 14;
            this.lbeValue6.Text = "VIN6";
            // 
            // lbeValue5
            // 
            this.lbeValue5.AutoSize = true;
            this.lbeValue5.Location = new System.Drawing.Point(14, 162);
            this.lbeValue5.Name = "lbeValue5";
            this.lbeValue5.Size = new System.Drawing.Size(29, 12);
            this.lbeValue5.TabIndex = 13;
            this.lbeValue5.Text = "VIN5";
            // 
            // lbeValue4
            // 
            this.lbeValue4.AutoSize = true;
            this.lbeValue4.Location = new System.Drawing.Point(14, 136);
            this.lbeValue4.Name = "lbeValue4";
            this.lbeValue4.Size = new System.Drawing.Size(29, 12);
            this.lbeValue4.TabIndex = 12;
            this.lbeValue4.Text = "VIN4";
            // 
            // lbeValue3
            // 
            this.lbeValue3.AutoSize = true;
            this.lbeValue3.Location = new System.Drawing.Point(14, 107);
            this.lbeValue3.Name = "lbeValue3";
            this.lbeValue3.Size = new System.Drawing.Size(29, 12);
            this.lbeValue3.TabIndex = 11;
            this.lbeValue3.Text = "VIN3";
            // 
            // lbeValue2
            // 
            this.lbeValue2.AutoSize = true;
            this.lbeValue2.Location = new System.Drawing.Point(14, 82);
            this.lbeValue2.Name = "lbeValue2";
            this.lbeValue2.Size = new System.Drawing.Size(29, 12);
            this.lbeValue2.TabIndex = 10;
            this.lbeValue2.Text = "VIN2";
            // 
            // lbeValue1
            // 
            this.lbeValue1.AutoSize = true;
            this.lbeValue1.Location = new System.Drawing.Point(14, 50);
            this.lbeValue1.Name = "lbeValue1";
            this.lbeValue1.Size = new System.Drawing.Size(29, 12);
            this.lbeValue1.TabIndex = 9;
            this.lbeValue1.Text = "VIN1";
            // 
            // lbeValue0
            // 
            this.lbeValue0.AutoSize = true;
            this.lbeValue0.Location = new System.Drawing.Point(14, 24);
            this.lbeValue0.Name = "lbeValue0";
            this.lbeValue0.Size = new System.Drawing.Size(29, 12);
            this.lbeValue0.TabIndex = 8;
            this.lbeValue0.Text = "VIN0";
            // 
            // tbxValue7
            // 
            this.tbxValue7.Location = new System.Drawing.Point(49, 209);
            this.tbxValue7.Name = "tbxValue7";
            this.tbxValue7.ReadOnly = true;
            this.tbxValue7.Size = new System.Drawing.Size(76, 21);
            this.tbxValue7.TabIndex = 7;
            // 
            // tbxValue6
            // 
            this.tbxValue6.Location = new System.Drawing.Point(49, 183);
            this.tbxValue6.Name = "tbxValue6";
            this.tbxValue6.ReadOnly = true;
            this.tbxValue6.Size = new System.Drawing.Size(76, 21);
            this.tbxValue6.TabIndex = 6;
            // 
            // tbxValue5
            // 
            this.tbxValue5.Location = new System.Drawing.Point(49, 154);
            this.tbxValue5.Name = "tbxValue5";
            this.tbxValue5.ReadOnly = true;
            this.tbxValue5.Size = new System.Drawing.Size(76, 21);
            this.tbxValue5.TabIndex = 5;
            // 
            // tbxValue4
            // 
            this.tbxValue4.Location = new System.Drawing.Point(49, 127);
            this.tbxValue4.Name = "tbxValue4";
            this.tbxValue4.ReadOnly = true;
            this.tbxValue4.Size = new System.Drawing.Size(76, 21);
            this.tbxValue4.TabIndex = 4;
            // 
            // tbxValue3
            // 
            this.tbxValue3.Location = new System.Drawing.Point(49, 101);
            this.tbxValue3.Name = "tbxValue3";
            this.tbxValue3.ReadOnly = true;
            this.tbxValue3.Size = new System.Drawing.Size(76, 21);
            this.tbxValue3.TabIndex = 3;
            // 
            // tbxValue2
            // 
            this.tbxValue2.Location = new System.Drawing.Point(49, 74);
            this.tbxValue2.Name = "tbxValue2";
            this.tbxValue2.ReadOnly = true;
            this.tbxValue2.Size = new System.Drawing.Size(76, 21);
            this.tbxValue2.TabIndex = 2;
            // 
            // tbxValue1
            // 
            this.tbxValue1.Location = new System.Drawing.Point(49, 47);
            this.tbxValue1.Name = "tbxValue1";
            this.tbxValue1.ReadOnly = true;
            this.tbxValue1.Size = new System.Drawing.Size(76, 21);
            this.tbxValue1.TabIndex = 1;
            // 
            // tbxValue0
            // 
            this.tbxValue0.Location = new System.Drawing.Point(49, 20);
            this.tbxValue0.Name = "tbxValue0";
            this.tbxValue0.ReadOnly = true;
            this.tbxValue0.Size = new System.Drawing.Size(76, 21);
            this.tbxValue0.TabIndex = 0;
            // 
            // TORTEDOR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(761, 450);
            this.Controls.Add(this.grbValue);
            this.Controls.Add(this.grbRand);
            this.Controls.Add(this.lbeDeviceInfo);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.tbxDisplay);
            this.Controls.Add(this.cbxLanguage);
            this.Controls.Add(this.lbeLanguage);
            this.Controls.Add(this.btnReadDevice);
            this.Controls.Add(this.gSetting);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TORTEDOR";
            this.Text = "LORDARO 数字采集器测试软件V2.0.0";
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picComStatus)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.gSetting.ResumeLayout(false);
            this.grbRand.ResumeLayout(false);
            this.grbRand.PerformLayout();
            this.grbValue.ResumeLayout(false);
            this.grbValue.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.PictureBox picComStatus;
        private System.Windows.Forms.Button btnComCtrl;
        private System.Windows.Forms.ComboBox cbxParity;
        private System.Windows.Forms.ComboBox cbxStopBits;
        private System.Windows.Forms.ComboBox cbxDataBits;
        private System.Windows.Forms.ComboBox cbxBaudRate;
        private System.Windows.Forms.ComboBox cbxSerialPort;
        private System.Windows.Forms.Label lbeParityBits;
        private System.Windows.Forms.Label lbeStopBits;
        private System.Windows.Forms.Label lbeDataBits;
        private System.Windows.Forms.Label lbeBaudRate;
        private System.Windows.Forms.Label lbeComPortNo;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox cbxDeviceAddr;
        private System.Windows.Forms.Label lbeCurrentDeviceAddr;
        private System.Windows.Forms.GroupBox gSetting;
        private System.Windows.Forms.Label lbeBaudRateSet;
        private System.Windows.Forms.ComboBox cbxSetAddr;
        private System.Windows.Forms.ComboBox cbxSetBaudRate;
        private System.Windows.Forms.Button btnSetAddr;
        private System.Windows.Forms.Label lbeDeviceAddrSet;
        private System.Windows.Forms.Button btnReadDevice;
        private System.Windows.Forms.Label lbeLanguage;
        private System.Windows.Forms.ComboBox cbxLanguage;
        private System.Windows.Forms.TextBox tbxDisplay;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lbeDeviceInfo;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.GroupBox grbRand;
        private System.Windows.Forms.GroupBox grbValue;
        private System.Windows.Forms.Label lbeRand7;
        private System.Windows.Forms.Label lbeRand6;
        private System.Windows.Forms.Label lbeRand5;
        private System.Windows.Forms.Label lbeRand4;
        private System.Windows.Forms.Label lbeRand3;
        private System.Windows.Forms.Label lbeRand2;
        private System.Windows.Forms.Label lbeRand1;
        private System.Windows.Forms.Label lbeRand0;
        private System.Windows.Forms.Button btnRand0;
        private System.Windows.Forms.Button btnReadRand;
        private System.Windows.Forms.ComboBox cbxRandCh7;
        private System.Windows.Forms.ComboBox cbxRandCh6;
        private System.Windows.Forms.ComboBox cbxRandCh5;
        private System.Windows.Forms.ComboBox cbxRandCh4;
        private System.Windows.Forms.ComboBox cbxRandCh3;
        private System.Windows.Forms.ComboBox cbxRandCh2;
        private System.Windows.Forms.ComboBox cbxRandCh1;
        private System.Windows.Forms.ComboBox cbxRandCh0;
        private System.Windows.Forms.Button btnRand7;
        private System.Windows.Forms.Button btnRand6;
        private System.Windows.Forms.Button btnRand5;
        private System.Windows.Forms.Button btnRand4;
        private System.Windows.Forms.Button btnRand3;
        private System.Windows.Forms.Button btnRand2;
        private System.Windows.Forms.Button btnRand1;
        private System.Windows.Forms.TextBox tbxValue7;
        private System.Windows.Forms.TextBox tbxValue6;
        private System.Windows.Forms.TextBox tbxValue5;
        private System.Windows.Forms.TextBox tbxValue4;
        private System.Windows.Forms.TextBox tbxValue3;
        private System.Windows.Forms.TextBox tbxValue2;
        private System.Windows.Forms.TextBox tbxValue1;
        private System.Windows.Forms.TextBox tbxValue0;
        private System.Windows.Forms.Label lbeValue7;
        private System.Windows.Forms.Label lbeValue6;
        private System.Windows.Forms.Label lbeValue5;
        private System.Windows.Forms.Label lbeValue4;
        private System.Windows.Forms.Label lbeValue3;
        private System.Windows.Forms.Label lbeValue2;
        private System.Windows.Forms.Label lbeValue1;
        private System.Windows.Forms.Label lbeValue0;
        private System.Windows.Forms.Label lbeUnit7;
        private System.Windows.Forms.Label lbeUnit6;
        private System.Windows.Forms.Label lbeUnit5;
        private System.Windows.Forms.Label lbeUnit4;
        private System.Windows.Forms.Label lbeUnit3;
        private System.Windows.Forms.Label lbeUnit2;
        private System.Windows.Forms.Label lbeUnit1;
        private System.Windows.Forms.Label lbeUnit0;
        private System.Windows.Forms.Button btnRead7;
        private System.Windows.Forms.Button btnRead6;
        private System.Windows.Forms.Button btnRead5;
        private System.Windows.Forms.Button btnRead4;
        private System.Windows.Forms.Button btnRead3;
        private System.Windows.Forms.Button btnRead2;
        private System.Windows.Forms.Button btnRead1;
        private System.Windows.Forms.Button btnRead0;
        private System.Windows.Forms.Button btnReadInput;
        private System.Windows.Forms.Button btnReadContinue;
        private System.Windows.Forms.Button btnSetBaudrate;
    }
}
