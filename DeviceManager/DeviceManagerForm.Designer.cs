namespace LorvoDex.DeviceManager
{
    partial class DeviceManagerForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceManagerForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbStatusLine = new System.Windows.Forms.Label();
            this.gbSerial = new System.Windows.Forms.GroupBox();
            this.bnRefreshPorts = new System.Windows.Forms.Button();
            this.bnSearch = new System.Windows.Forms.Button();
            this.cbPortBaud = new System.Windows.Forms.ComboBox();
            this.lbPortBaud = new System.Windows.Forms.Label();
            this.cbPorts = new System.Windows.Forms.ComboBox();
            this.lbPorts = new System.Windows.Forms.Label();
            this.nControllerId = new System.Windows.Forms.NumericUpDown();
            this.lbCtrl = new System.Windows.Forms.Label();
            this.gbBrightness = new System.Windows.Forms.GroupBox();
            this.cbChan16 = new System.Windows.Forms.CheckBox();
            this.cbChan13 = new System.Windows.Forms.CheckBox();
            this.cbChan14 = new System.Windows.Forms.CheckBox();
            this.cbChan9 = new System.Windows.Forms.CheckBox();
            this.cbChan12 = new System.Windows.Forms.CheckBox();
            this.cbChan10 = new System.Windows.Forms.CheckBox();
            this.cbChan15 = new System.Windows.Forms.CheckBox();
            this.cbChan11 = new System.Windows.Forms.CheckBox();
            this.lbBrightness = new System.Windows.Forms.Label();
            this.tbBrightness = new System.Windows.Forms.TrackBar();
            this.bnOn = new System.Windows.Forms.Button();
            this.bnOff = new System.Windows.Forms.Button();
            this.cbChan8 = new System.Windows.Forms.CheckBox();
            this.cbChan5 = new System.Windows.Forms.CheckBox();
            this.cbChan6 = new System.Windows.Forms.CheckBox();
            this.cbChan1 = new System.Windows.Forms.CheckBox();
            this.cbChan4 = new System.Windows.Forms.CheckBox();
            this.cbChan2 = new System.Windows.Forms.CheckBox();
            this.cbChan7 = new System.Windows.Forms.CheckBox();
            this.cbChan3 = new System.Windows.Forms.CheckBox();
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.lblFirmwareUpdateMsg = new System.Windows.Forms.Label();
            this.cbStandalone = new System.Windows.Forms.ComboBox();
            this.lbStandAlone = new System.Windows.Forms.Label();
            this.tbCtrlName = new System.Windows.Forms.TextBox();
            this.lbCtrlName = new System.Windows.Forms.Label();
            this.bnFirmware = new System.Windows.Forms.Button();
            this.lbOutputs = new System.Windows.Forms.Label();
            this.nOutputsPerChannel = new System.Windows.Forms.NumericUpDown();
            this.nNoOfChannels = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nChangedControllerId = new System.Windows.Forms.NumericUpDown();
            this.bnSaveConfig = new System.Windows.Forms.Button();
            this.cbBaudrate = new System.Windows.Forms.ComboBox();
            this.lbBaud = new System.Windows.Forms.Label();
            this.lbPingSent = new System.Windows.Forms.Label();
            this.lbNotFound = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbOverrunErrors = new System.Windows.Forms.Label();
            this.lbFramingErrors = new System.Windows.Forms.Label();
            this.lbChecksumErrors = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lbFirmware = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbCtlType = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.bnPing = new System.Windows.Forms.Button();
            this.bnRefresh = new System.Windows.Forms.Button();
            this.gbEffect = new System.Windows.Forms.GroupBox();
            this.bnEffect = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.nEffectSpeed = new System.Windows.Forms.NumericUpDown();
            this.cbEffect = new System.Windows.Forms.ComboBox();
            this.gbFade = new System.Windows.Forms.GroupBox();
            this.bnFadeDown = new System.Windows.Forms.Button();
            this.cbFadeEffect = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nFadeSecs = new System.Windows.Forms.NumericUpDown();
            this.bnFadeUp = new System.Windows.Forms.Button();
            this.gbRGBBrightness = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lbBlue = new System.Windows.Forms.Label();
            this.tbBlue = new System.Windows.Forms.TrackBar();
            this.lbGreen = new System.Windows.Forms.Label();
            this.tbGreen = new System.Windows.Forms.TrackBar();
            this.nRGBChannel = new System.Windows.Forms.NumericUpDown();
            this.lbRed = new System.Windows.Forms.Label();
            this.tbRed = new System.Windows.Forms.TrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.gbSerial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nControllerId)).BeginInit();
            this.gbBrightness.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBrightness)).BeginInit();
            this.gbInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nOutputsPerChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNoOfChannels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nChangedControllerId)).BeginInit();
            this.gbEffect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nEffectSpeed)).BeginInit();
            this.gbFade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nFadeSecs)).BeginInit();
            this.gbRGBBrightness.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRGBChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRed)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbStatusLine);
            this.panel1.Controls.Add(this.gbSerial);
            this.panel1.Controls.Add(this.gbBrightness);
            this.panel1.Controls.Add(this.gbInfo);
            this.panel1.Controls.Add(this.gbEffect);
            this.panel1.Controls.Add(this.gbFade);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(652, 382);
            this.panel1.TabIndex = 1;
            // 
            // lbStatusLine
            // 
            this.lbStatusLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStatusLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStatusLine.ForeColor = System.Drawing.Color.Red;
            this.lbStatusLine.Location = new System.Drawing.Point(7, 356);
            this.lbStatusLine.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbStatusLine.Name = "lbStatusLine";
            this.lbStatusLine.Size = new System.Drawing.Size(637, 26);
            this.lbStatusLine.TabIndex = 60;
            this.lbStatusLine.Text = "No USB-RS485 devices found.";
            this.lbStatusLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbSerial
            // 
            this.gbSerial.Controls.Add(this.bnRefreshPorts);
            this.gbSerial.Controls.Add(this.bnSearch);
            this.gbSerial.Controls.Add(this.cbPortBaud);
            this.gbSerial.Controls.Add(this.lbPortBaud);
            this.gbSerial.Controls.Add(this.cbPorts);
            this.gbSerial.Controls.Add(this.lbPorts);
            this.gbSerial.Controls.Add(this.nControllerId);
            this.gbSerial.Controls.Add(this.lbCtrl);
            this.gbSerial.Location = new System.Drawing.Point(11, 11);
            this.gbSerial.Margin = new System.Windows.Forms.Padding(2);
            this.gbSerial.Name = "gbSerial";
            this.gbSerial.Padding = new System.Windows.Forms.Padding(2);
            this.gbSerial.Size = new System.Drawing.Size(170, 139);
            this.gbSerial.TabIndex = 22;
            this.gbSerial.TabStop = false;
            this.gbSerial.Text = "Controller Selection";
            // 
            // bnRefreshPorts
            // 
            this.bnRefreshPorts.Location = new System.Drawing.Point(72, 102);
            this.bnRefreshPorts.Margin = new System.Windows.Forms.Padding(2);
            this.bnRefreshPorts.Name = "bnRefreshPorts";
            this.bnRefreshPorts.Size = new System.Drawing.Size(95, 23);
            this.bnRefreshPorts.TabIndex = 52;
            this.bnRefreshPorts.Text = "Refresh Ports";
            this.bnRefreshPorts.UseVisualStyleBackColor = true;
            this.bnRefreshPorts.Visible = false;
            this.bnRefreshPorts.Click += new System.EventHandler(this.bnRefreshPorts_Click);
            // 
            // bnSearch
            // 
            this.bnSearch.Location = new System.Drawing.Point(5, 102);
            this.bnSearch.Margin = new System.Windows.Forms.Padding(2);
            this.bnSearch.Name = "bnSearch";
            this.bnSearch.Size = new System.Drawing.Size(64, 23);
            this.bnSearch.TabIndex = 26;
            this.bnSearch.Text = "Search";
            this.bnSearch.UseVisualStyleBackColor = true;
            this.bnSearch.Click += new System.EventHandler(this.bnSearch_Click);
            // 
            // cbPortBaud
            // 
            this.cbPortBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPortBaud.FormattingEnabled = true;
            this.cbPortBaud.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "250000"});
            this.cbPortBaud.Location = new System.Drawing.Point(74, 50);
            this.cbPortBaud.Margin = new System.Windows.Forms.Padding(2);
            this.cbPortBaud.Name = "cbPortBaud";
            this.cbPortBaud.Size = new System.Drawing.Size(92, 21);
            this.cbPortBaud.TabIndex = 50;
            // 
            // lbPortBaud
            // 
            this.lbPortBaud.AutoSize = true;
            this.lbPortBaud.Location = new System.Drawing.Point(7, 52);
            this.lbPortBaud.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbPortBaud.Name = "lbPortBaud";
            this.lbPortBaud.Size = new System.Drawing.Size(61, 13);
            this.lbPortBaud.TabIndex = 51;
            this.lbPortBaud.Text = "Baud Rate ";
            // 
            // cbPorts
            // 
            this.cbPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPorts.FormattingEnabled = true;
            this.cbPorts.Location = new System.Drawing.Point(74, 24);
            this.cbPorts.Margin = new System.Windows.Forms.Padding(2);
            this.cbPorts.Name = "cbPorts";
            this.cbPorts.Size = new System.Drawing.Size(92, 21);
            this.cbPorts.TabIndex = 34;
            // 
            // lbPorts
            // 
            this.lbPorts.AutoSize = true;
            this.lbPorts.Location = new System.Drawing.Point(7, 26);
            this.lbPorts.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbPorts.Name = "lbPorts";
            this.lbPorts.Size = new System.Drawing.Size(55, 13);
            this.lbPorts.TabIndex = 33;
            this.lbPorts.Text = "Serial Port";
            // 
            // nControllerId
            // 
            this.nControllerId.Location = new System.Drawing.Point(74, 78);
            this.nControllerId.Margin = new System.Windows.Forms.Padding(2);
            this.nControllerId.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nControllerId.Name = "nControllerId";
            this.nControllerId.Size = new System.Drawing.Size(46, 20);
            this.nControllerId.TabIndex = 18;
            this.nControllerId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nControllerId.ValueChanged += new System.EventHandler(this.nControllerId_ValueChanged);
            // 
            // lbCtrl
            // 
            this.lbCtrl.AutoSize = true;
            this.lbCtrl.Location = new System.Drawing.Point(6, 80);
            this.lbCtrl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbCtrl.Name = "lbCtrl";
            this.lbCtrl.Size = new System.Drawing.Size(63, 13);
            this.lbCtrl.TabIndex = 1;
            this.lbCtrl.Text = "Controller Id";
            // 
            // gbBrightness
            // 
            this.gbBrightness.Controls.Add(this.cbChan16);
            this.gbBrightness.Controls.Add(this.cbChan13);
            this.gbBrightness.Controls.Add(this.cbChan14);
            this.gbBrightness.Controls.Add(this.cbChan9);
            this.gbBrightness.Controls.Add(this.cbChan12);
            this.gbBrightness.Controls.Add(this.cbChan10);
            this.gbBrightness.Controls.Add(this.gbRGBBrightness);
            this.gbBrightness.Controls.Add(this.cbChan15);
            this.gbBrightness.Controls.Add(this.cbChan11);
            this.gbBrightness.Controls.Add(this.lbBrightness);
            this.gbBrightness.Controls.Add(this.tbBrightness);
            this.gbBrightness.Controls.Add(this.bnOn);
            this.gbBrightness.Controls.Add(this.bnOff);
            this.gbBrightness.Controls.Add(this.cbChan8);
            this.gbBrightness.Controls.Add(this.cbChan5);
            this.gbBrightness.Controls.Add(this.cbChan6);
            this.gbBrightness.Controls.Add(this.cbChan1);
            this.gbBrightness.Controls.Add(this.cbChan4);
            this.gbBrightness.Controls.Add(this.cbChan2);
            this.gbBrightness.Controls.Add(this.cbChan7);
            this.gbBrightness.Controls.Add(this.cbChan3);
            this.gbBrightness.Enabled = false;
            this.gbBrightness.Location = new System.Drawing.Point(2, 150);
            this.gbBrightness.Margin = new System.Windows.Forms.Padding(2);
            this.gbBrightness.Name = "gbBrightness";
            this.gbBrightness.Padding = new System.Windows.Forms.Padding(2);
            this.gbBrightness.Size = new System.Drawing.Size(167, 204);
            this.gbBrightness.TabIndex = 20;
            this.gbBrightness.TabStop = false;
            this.gbBrightness.Text = "Channel";
            // 
            // cbChan16
            // 
            this.cbChan16.AutoSize = true;
            this.cbChan16.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cbChan16.Location = new System.Drawing.Point(135, 58);
            this.cbChan16.Margin = new System.Windows.Forms.Padding(2);
            this.cbChan16.Name = "cbChan16";
            this.cbChan16.Size = new System.Drawing.Size(21, 32);
            this.cbChan16.TabIndex = 61;
            this.cbChan16.Text = "16";
            this.cbChan16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbChan16.UseCompatibleTextRendering = true;
            this.cbChan16.UseVisualStyleBackColor = true;
            this.cbChan16.Visible = false;
            // 
            // cbChan13
            // 
            this.cbChan13.AutoSize = true;
            this.cbChan13.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cbChan13.Location = new System.Drawing.Point(81, 58);
            this.cbChan13.Margin = new System.Windows.Forms.Padding(2);
            this.cbChan13.Name = "cbChan13";
            this.cbChan13.Size = new System.Drawing.Size(21, 32);
            this.cbChan13.TabIndex = 58;
            this.cbChan13.Text = "13";
            this.cbChan13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbChan13.UseCompatibleTextRendering = true;
            this.cbChan13.UseVisualStyleBackColor = true;
            this.cbChan13.Visible = false;
            // 
            // cbChan14
            // 
            this.cbChan14.AutoSize = true;
            this.cbChan14.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cbChan14.Location = new System.Drawing.Point(99, 58);
            this.cbChan14.Margin = new System.Windows.Forms.Padding(2);
            this.cbChan14.Name = "cbChan14";
            this.cbChan14.Size = new System.Drawing.Size(21, 32);
            this.cbChan14.TabIndex = 59;
            this.cbChan14.Text = "14";
            this.cbChan14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbChan14.UseCompatibleTextRendering = true;
            this.cbChan14.UseVisualStyleBackColor = true;
            this.cbChan14.Visible = false;
            // 
            // cbChan9
            // 
            this.cbChan9.AutoSize = true;
            this.cbChan9.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cbChan9.Location = new System.Drawing.Point(9, 58);
            this.cbChan9.Margin = new System.Windows.Forms.Padding(2);
            this.cbChan9.Name = "cbChan9";
            this.cbChan9.Size = new System.Drawing.Size(15, 32);
            this.cbChan9.TabIndex = 54;
            this.cbChan9.Text = "9";
            this.cbChan9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbChan9.UseCompatibleTextRendering = true;
            this.cbChan9.UseVisualStyleBackColor = true;
            this.cbChan9.Visible = false;
            // 
            // cbChan12
            // 
            this.cbChan12.AutoSize = true;
            this.cbChan12.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cbChan12.Location = new System.Drawing.Point(63, 58);
            this.cbChan12.Margin = new System.Windows.Forms.Padding(2);
            this.cbChan12.Name = "cbChan12";
            this.cbChan12.Size = new System.Drawing.Size(21, 32);
            this.cbChan12.TabIndex = 57;
            this.cbChan12.Text = "12";
            this.cbChan12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbChan12.UseCompatibleTextRendering = true;
            this.cbChan12.UseVisualStyleBackColor = true;
            this.cbChan12.Visible = false;
            // 
            // cbChan10
            // 
            this.cbChan10.AutoSize = true;
            this.cbChan10.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cbChan10.Location = new System.Drawing.Point(27, 58);
            this.cbChan10.Margin = new System.Windows.Forms.Padding(2);
            this.cbChan10.Name = "cbChan10";
            this.cbChan10.Size = new System.Drawing.Size(21, 32);
            this.cbChan10.TabIndex = 55;
            this.cbChan10.Text = "10";
            this.cbChan10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbChan10.UseCompatibleTextRendering = true;
            this.cbChan10.UseVisualStyleBackColor = true;
            this.cbChan10.Visible = false;
            // 
            // cbChan15
            // 
            this.cbChan15.AutoSize = true;
            this.cbChan15.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cbChan15.Location = new System.Drawing.Point(117, 58);
            this.cbChan15.Margin = new System.Windows.Forms.Padding(2);
            this.cbChan15.Name = "cbChan15";
            this.cbChan15.Size = new System.Drawing.Size(21, 32);
            this.cbChan15.TabIndex = 60;
            this.cbChan15.Text = "15";
            this.cbChan15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbChan15.UseCompatibleTextRendering = true;
            this.cbChan15.UseVisualStyleBackColor = true;
            this.cbChan15.Visible = false;
            // 
            // cbChan11
            // 
            this.cbChan11.AutoSize = true;
            this.cbChan11.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cbChan11.Location = new System.Drawing.Point(45, 58);
            this.cbChan11.Margin = new System.Windows.Forms.Padding(2);
            this.cbChan11.Name = "cbChan11";
            this.cbChan11.Size = new System.Drawing.Size(21, 32);
            this.cbChan11.TabIndex = 56;
            this.cbChan11.Text = "11";
            this.cbChan11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbChan11.UseCompatibleTextRendering = true;
            this.cbChan11.UseVisualStyleBackColor = true;
            this.cbChan11.Visible = false;
            // 
            // lbBrightness
            // 
            this.lbBrightness.AutoSize = true;
            this.lbBrightness.Location = new System.Drawing.Point(23, 170);
            this.lbBrightness.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbBrightness.Name = "lbBrightness";
            this.lbBrightness.Size = new System.Drawing.Size(13, 13);
            this.lbBrightness.TabIndex = 17;
            this.lbBrightness.Text = "0";
            this.lbBrightness.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbBrightness
            // 
            this.tbBrightness.LargeChange = 20;
            this.tbBrightness.Location = new System.Drawing.Point(17, 96);
            this.tbBrightness.Margin = new System.Windows.Forms.Padding(2);
            this.tbBrightness.Maximum = 255;
            this.tbBrightness.Name = "tbBrightness";
            this.tbBrightness.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbBrightness.Size = new System.Drawing.Size(45, 80);
            this.tbBrightness.TabIndex = 13;
            this.tbBrightness.TickFrequency = 20;
            this.tbBrightness.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // bnOn
            // 
            this.bnOn.Location = new System.Drawing.Point(63, 110);
            this.bnOn.Margin = new System.Windows.Forms.Padding(2);
            this.bnOn.Name = "bnOn";
            this.bnOn.Size = new System.Drawing.Size(56, 23);
            this.bnOn.TabIndex = 15;
            this.bnOn.Text = "On";
            this.bnOn.UseVisualStyleBackColor = true;
            this.bnOn.Click += new System.EventHandler(this.bnOn_Click);
            // 
            // bnOff
            // 
            this.bnOff.Location = new System.Drawing.Point(63, 138);
            this.bnOff.Margin = new System.Windows.Forms.Padding(2);
            this.bnOff.Name = "bnOff";
            this.bnOff.Size = new System.Drawing.Size(56, 23);
            this.bnOff.TabIndex = 16;
            this.bnOff.Text = "Off";
            this.bnOff.UseVisualStyleBackColor = true;
            this.bnOff.Click += new System.EventHandler(this.bnOff_Click);
            // 
            // cbChan8
            // 
            this.cbChan8.AutoSize = true;
            this.cbChan8.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cbChan8.Location = new System.Drawing.Point(135, 22);
            this.cbChan8.Margin = new System.Windows.Forms.Padding(2);
            this.cbChan8.Name = "cbChan8";
            this.cbChan8.Size = new System.Drawing.Size(15, 32);
            this.cbChan8.TabIndex = 12;
            this.cbChan8.Text = "8";
            this.cbChan8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbChan8.UseCompatibleTextRendering = true;
            this.cbChan8.UseVisualStyleBackColor = true;
            // 
            // cbChan5
            // 
            this.cbChan5.AutoSize = true;
            this.cbChan5.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cbChan5.Location = new System.Drawing.Point(81, 22);
            this.cbChan5.Margin = new System.Windows.Forms.Padding(2);
            this.cbChan5.Name = "cbChan5";
            this.cbChan5.Size = new System.Drawing.Size(15, 32);
            this.cbChan5.TabIndex = 9;
            this.cbChan5.Text = "5";
            this.cbChan5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbChan5.UseCompatibleTextRendering = true;
            this.cbChan5.UseVisualStyleBackColor = true;
            // 
            // cbChan6
            // 
            this.cbChan6.AutoSize = true;
            this.cbChan6.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cbChan6.Location = new System.Drawing.Point(99, 22);
            this.cbChan6.Margin = new System.Windows.Forms.Padding(2);
            this.cbChan6.Name = "cbChan6";
            this.cbChan6.Size = new System.Drawing.Size(15, 32);
            this.cbChan6.TabIndex = 10;
            this.cbChan6.Text = "6";
            this.cbChan6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbChan6.UseCompatibleTextRendering = true;
            this.cbChan6.UseVisualStyleBackColor = true;
            // 
            // cbChan1
            // 
            this.cbChan1.AutoSize = true;
            this.cbChan1.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cbChan1.Location = new System.Drawing.Point(9, 22);
            this.cbChan1.Margin = new System.Windows.Forms.Padding(2);
            this.cbChan1.Name = "cbChan1";
            this.cbChan1.Size = new System.Drawing.Size(15, 32);
            this.cbChan1.TabIndex = 5;
            this.cbChan1.Text = "1";
            this.cbChan1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbChan1.UseCompatibleTextRendering = true;
            this.cbChan1.UseVisualStyleBackColor = true;
            // 
            // cbChan4
            // 
            this.cbChan4.AutoSize = true;
            this.cbChan4.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cbChan4.Location = new System.Drawing.Point(63, 22);
            this.cbChan4.Margin = new System.Windows.Forms.Padding(2);
            this.cbChan4.Name = "cbChan4";
            this.cbChan4.Size = new System.Drawing.Size(15, 32);
            this.cbChan4.TabIndex = 8;
            this.cbChan4.Text = "4";
            this.cbChan4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbChan4.UseCompatibleTextRendering = true;
            this.cbChan4.UseVisualStyleBackColor = true;
            // 
            // cbChan2
            // 
            this.cbChan2.AutoSize = true;
            this.cbChan2.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cbChan2.Location = new System.Drawing.Point(27, 22);
            this.cbChan2.Margin = new System.Windows.Forms.Padding(2);
            this.cbChan2.Name = "cbChan2";
            this.cbChan2.Size = new System.Drawing.Size(15, 32);
            this.cbChan2.TabIndex = 6;
            this.cbChan2.Text = "2";
            this.cbChan2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbChan2.UseCompatibleTextRendering = true;
            this.cbChan2.UseVisualStyleBackColor = true;
            // 
            // cbChan7
            // 
            this.cbChan7.AutoSize = true;
            this.cbChan7.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cbChan7.Location = new System.Drawing.Point(117, 22);
            this.cbChan7.Margin = new System.Windows.Forms.Padding(2);
            this.cbChan7.Name = "cbChan7";
            this.cbChan7.Size = new System.Drawing.Size(15, 32);
            this.cbChan7.TabIndex = 11;
            this.cbChan7.Text = "7";
            this.cbChan7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbChan7.UseCompatibleTextRendering = true;
            this.cbChan7.UseVisualStyleBackColor = true;
            // 
            // cbChan3
            // 
            this.cbChan3.AutoSize = true;
            this.cbChan3.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cbChan3.Location = new System.Drawing.Point(45, 22);
            this.cbChan3.Margin = new System.Windows.Forms.Padding(2);
            this.cbChan3.Name = "cbChan3";
            this.cbChan3.Size = new System.Drawing.Size(15, 32);
            this.cbChan3.TabIndex = 7;
            this.cbChan3.Text = "3";
            this.cbChan3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbChan3.UseCompatibleTextRendering = true;
            this.cbChan3.UseVisualStyleBackColor = true;
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.lblFirmwareUpdateMsg);
            this.gbInfo.Controls.Add(this.cbStandalone);
            this.gbInfo.Controls.Add(this.lbStandAlone);
            this.gbInfo.Controls.Add(this.tbCtrlName);
            this.gbInfo.Controls.Add(this.lbCtrlName);
            this.gbInfo.Controls.Add(this.bnFirmware);
            this.gbInfo.Controls.Add(this.lbOutputs);
            this.gbInfo.Controls.Add(this.nOutputsPerChannel);
            this.gbInfo.Controls.Add(this.nNoOfChannels);
            this.gbInfo.Controls.Add(this.label15);
            this.gbInfo.Controls.Add(this.label4);
            this.gbInfo.Controls.Add(this.label1);
            this.gbInfo.Controls.Add(this.nChangedControllerId);
            this.gbInfo.Controls.Add(this.bnSaveConfig);
            this.gbInfo.Controls.Add(this.cbBaudrate);
            this.gbInfo.Controls.Add(this.lbBaud);
            this.gbInfo.Controls.Add(this.lbPingSent);
            this.gbInfo.Controls.Add(this.lbNotFound);
            this.gbInfo.Controls.Add(this.label9);
            this.gbInfo.Controls.Add(this.lbOverrunErrors);
            this.gbInfo.Controls.Add(this.lbFramingErrors);
            this.gbInfo.Controls.Add(this.lbChecksumErrors);
            this.gbInfo.Controls.Add(this.label14);
            this.gbInfo.Controls.Add(this.label13);
            this.gbInfo.Controls.Add(this.label12);
            this.gbInfo.Controls.Add(this.lbFirmware);
            this.gbInfo.Controls.Add(this.label10);
            this.gbInfo.Controls.Add(this.lbCtlType);
            this.gbInfo.Controls.Add(this.label8);
            this.gbInfo.Controls.Add(this.bnPing);
            this.gbInfo.Controls.Add(this.bnRefresh);
            this.gbInfo.Enabled = false;
            this.gbInfo.Location = new System.Drawing.Point(392, 11);
            this.gbInfo.Margin = new System.Windows.Forms.Padding(2);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Padding = new System.Windows.Forms.Padding(2);
            this.gbInfo.Size = new System.Drawing.Size(258, 343);
            this.gbInfo.TabIndex = 26;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "Controller Settings";
            // 
            // lblFirmwareUpdateMsg
            // 
            this.lblFirmwareUpdateMsg.AutoSize = true;
            this.lblFirmwareUpdateMsg.Location = new System.Drawing.Point(4, 264);
            this.lblFirmwareUpdateMsg.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFirmwareUpdateMsg.Name = "lblFirmwareUpdateMsg";
            this.lblFirmwareUpdateMsg.Size = new System.Drawing.Size(259, 13);
            this.lblFirmwareUpdateMsg.TabIndex = 86;
            this.lblFirmwareUpdateMsg.Text = "A Firmware update (V1.01) is available for this device.";
            // 
            // cbStandalone
            // 
            this.cbStandalone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStandalone.FormattingEnabled = true;
            this.cbStandalone.Items.AddRange(new object[] {
            "All Off",
            "All On",
            "Preset Sequence 1",
            "Preset Sequence 2",
            "Preset Sequence 3"});
            this.cbStandalone.Location = new System.Drawing.Point(116, 235);
            this.cbStandalone.Margin = new System.Windows.Forms.Padding(2);
            this.cbStandalone.Name = "cbStandalone";
            this.cbStandalone.Size = new System.Drawing.Size(127, 21);
            this.cbStandalone.TabIndex = 58;
            this.cbStandalone.SelectedIndexChanged += new System.EventHandler(this.cbBaudrate_SelectedIndexChanged);
            // 
            // lbStandAlone
            // 
            this.lbStandAlone.AutoSize = true;
            this.lbStandAlone.Location = new System.Drawing.Point(11, 238);
            this.lbStandAlone.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbStandAlone.Name = "lbStandAlone";
            this.lbStandAlone.Size = new System.Drawing.Size(100, 13);
            this.lbStandAlone.TabIndex = 59;
            this.lbStandAlone.Text = "Stand-alone Mode :";
            // 
            // tbCtrlName
            // 
            this.tbCtrlName.Location = new System.Drawing.Point(115, 42);
            this.tbCtrlName.MaxLength = 10;
            this.tbCtrlName.Name = "tbCtrlName";
            this.tbCtrlName.Size = new System.Drawing.Size(79, 20);
            this.tbCtrlName.TabIndex = 57;
            this.tbCtrlName.TextChanged += new System.EventHandler(this.cbBaudrate_SelectedIndexChanged);
            // 
            // lbCtrlName
            // 
            this.lbCtrlName.AutoSize = true;
            this.lbCtrlName.Location = new System.Drawing.Point(22, 45);
            this.lbCtrlName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbCtrlName.Name = "lbCtrlName";
            this.lbCtrlName.Size = new System.Drawing.Size(88, 13);
            this.lbCtrlName.TabIndex = 56;
            this.lbCtrlName.Text = "Controller Name :";
            // 
            // bnFirmware
            // 
            this.bnFirmware.Location = new System.Drawing.Point(4, 279);
            this.bnFirmware.Margin = new System.Windows.Forms.Padding(2);
            this.bnFirmware.Name = "bnFirmware";
            this.bnFirmware.Size = new System.Drawing.Size(60, 36);
            this.bnFirmware.TabIndex = 55;
            this.bnFirmware.Text = "Update Firmware";
            this.bnFirmware.UseVisualStyleBackColor = true;
            this.bnFirmware.Click += new System.EventHandler(this.bnFirmware_Click);
            // 
            // lbOutputs
            // 
            this.lbOutputs.AutoSize = true;
            this.lbOutputs.Location = new System.Drawing.Point(116, 102);
            this.lbOutputs.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbOutputs.Name = "lbOutputs";
            this.lbOutputs.Size = new System.Drawing.Size(28, 13);
            this.lbOutputs.TabIndex = 54;
            this.lbOutputs.Text = "?     ";
            // 
            // nOutputsPerChannel
            // 
            this.nOutputsPerChannel.Location = new System.Drawing.Point(116, 140);
            this.nOutputsPerChannel.Margin = new System.Windows.Forms.Padding(2);
            this.nOutputsPerChannel.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nOutputsPerChannel.Name = "nOutputsPerChannel";
            this.nOutputsPerChannel.Size = new System.Drawing.Size(38, 20);
            this.nOutputsPerChannel.TabIndex = 53;
            this.nOutputsPerChannel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nOutputsPerChannel.ValueChanged += new System.EventHandler(this.cbBaudrate_SelectedIndexChanged);
            // 
            // nNoOfChannels
            // 
            this.nNoOfChannels.Location = new System.Drawing.Point(116, 120);
            this.nNoOfChannels.Margin = new System.Windows.Forms.Padding(2);
            this.nNoOfChannels.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nNoOfChannels.Name = "nNoOfChannels";
            this.nNoOfChannels.Size = new System.Drawing.Size(38, 20);
            this.nNoOfChannels.TabIndex = 26;
            this.nNoOfChannels.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nNoOfChannels.ValueChanged += new System.EventHandler(this.cbBaudrate_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(2, 142);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(108, 13);
            this.label15.TabIndex = 52;
            this.label15.Text = "Ouputs Per Channel :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(53, 122);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 51;
            this.label4.Text = "Channels :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(60, 102);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 50;
            this.label1.Text = "Outputs :";
            // 
            // nChangedControllerId
            // 
            this.nChangedControllerId.Location = new System.Drawing.Point(116, 21);
            this.nChangedControllerId.Margin = new System.Windows.Forms.Padding(2);
            this.nChangedControllerId.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nChangedControllerId.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nChangedControllerId.Name = "nChangedControllerId";
            this.nChangedControllerId.Size = new System.Drawing.Size(38, 20);
            this.nChangedControllerId.TabIndex = 21;
            this.nChangedControllerId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nChangedControllerId.ValueChanged += new System.EventHandler(this.cbBaudrate_SelectedIndexChanged);
            // 
            // bnSaveConfig
            // 
            this.bnSaveConfig.Enabled = false;
            this.bnSaveConfig.Location = new System.Drawing.Point(134, 319);
            this.bnSaveConfig.Margin = new System.Windows.Forms.Padding(2);
            this.bnSaveConfig.Name = "bnSaveConfig";
            this.bnSaveConfig.Size = new System.Drawing.Size(60, 21);
            this.bnSaveConfig.TabIndex = 22;
            this.bnSaveConfig.Text = "Save";
            this.bnSaveConfig.UseVisualStyleBackColor = true;
            this.bnSaveConfig.Click += new System.EventHandler(this.bnSaveConfig_Click);
            // 
            // cbBaudrate
            // 
            this.cbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBaudrate.FormattingEnabled = true;
            this.cbBaudrate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "250000"});
            this.cbBaudrate.Location = new System.Drawing.Point(116, 160);
            this.cbBaudrate.Margin = new System.Windows.Forms.Padding(2);
            this.cbBaudrate.Name = "cbBaudrate";
            this.cbBaudrate.Size = new System.Drawing.Size(73, 21);
            this.cbBaudrate.TabIndex = 35;
            this.cbBaudrate.SelectedIndexChanged += new System.EventHandler(this.cbBaudrate_SelectedIndexChanged);
            // 
            // lbBaud
            // 
            this.lbBaud.AutoSize = true;
            this.lbBaud.Location = new System.Drawing.Point(46, 163);
            this.lbBaud.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbBaud.Name = "lbBaud";
            this.lbBaud.Size = new System.Drawing.Size(64, 13);
            this.lbBaud.TabIndex = 49;
            this.lbBaud.Text = "Baud Rate :";
            // 
            // lbPingSent
            // 
            this.lbPingSent.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPingSent.Location = new System.Drawing.Point(70, 278);
            this.lbPingSent.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbPingSent.Name = "lbPingSent";
            this.lbPingSent.Size = new System.Drawing.Size(60, 41);
            this.lbPingSent.TabIndex = 48;
            this.lbPingSent.Text = "                  ";
            this.lbPingSent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbNotFound
            // 
            this.lbNotFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNotFound.ForeColor = System.Drawing.Color.Red;
            this.lbNotFound.Location = new System.Drawing.Point(130, 72);
            this.lbNotFound.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbNotFound.Name = "lbNotFound";
            this.lbNotFound.Size = new System.Drawing.Size(89, 89);
            this.lbNotFound.TabIndex = 47;
            this.lbNotFound.Text = "Controller Not Found";
            this.lbNotFound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(41, 24);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(69, 13);
            this.label9.TabIndex = 45;
            this.label9.Text = "Controller Id :";
            // 
            // lbOverrunErrors
            // 
            this.lbOverrunErrors.AutoSize = true;
            this.lbOverrunErrors.Location = new System.Drawing.Point(116, 221);
            this.lbOverrunErrors.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbOverrunErrors.Name = "lbOverrunErrors";
            this.lbOverrunErrors.Size = new System.Drawing.Size(28, 13);
            this.lbOverrunErrors.TabIndex = 44;
            this.lbOverrunErrors.Text = "?     ";
            // 
            // lbFramingErrors
            // 
            this.lbFramingErrors.AutoSize = true;
            this.lbFramingErrors.Location = new System.Drawing.Point(116, 203);
            this.lbFramingErrors.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFramingErrors.Name = "lbFramingErrors";
            this.lbFramingErrors.Size = new System.Drawing.Size(37, 13);
            this.lbFramingErrors.TabIndex = 43;
            this.lbFramingErrors.Text = "?        ";
            // 
            // lbChecksumErrors
            // 
            this.lbChecksumErrors.AutoSize = true;
            this.lbChecksumErrors.Location = new System.Drawing.Point(116, 182);
            this.lbChecksumErrors.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbChecksumErrors.Name = "lbChecksumErrors";
            this.lbChecksumErrors.Size = new System.Drawing.Size(43, 13);
            this.lbChecksumErrors.TabIndex = 42;
            this.lbChecksumErrors.Text = "?          ";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(29, 221);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(81, 13);
            this.label14.TabIndex = 41;
            this.label14.Text = "Overrun Errors :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(30, 202);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 13);
            this.label13.TabIndex = 40;
            this.label13.Text = "Framing Errors :";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(17, 182);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(93, 13);
            this.label12.TabIndex = 39;
            this.label12.Text = "Checksum Errors :";
            // 
            // lbFirmware
            // 
            this.lbFirmware.AutoSize = true;
            this.lbFirmware.Location = new System.Drawing.Point(116, 83);
            this.lbFirmware.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbFirmware.Name = "lbFirmware";
            this.lbFirmware.Size = new System.Drawing.Size(28, 13);
            this.lbFirmware.TabIndex = 38;
            this.lbFirmware.Text = "?     ";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(17, 83);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(93, 13);
            this.label10.TabIndex = 37;
            this.label10.Text = "Firmware Version :";
            // 
            // lbCtlType
            // 
            this.lbCtlType.AutoSize = true;
            this.lbCtlType.Location = new System.Drawing.Point(116, 65);
            this.lbCtlType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbCtlType.Name = "lbCtlType";
            this.lbCtlType.Size = new System.Drawing.Size(64, 13);
            this.lbCtlType.TabIndex = 36;
            this.lbCtlType.Text = "?                 ";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(26, 63);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 13);
            this.label8.TabIndex = 35;
            this.label8.Text = "Controller Type :";
            // 
            // bnPing
            // 
            this.bnPing.Location = new System.Drawing.Point(69, 319);
            this.bnPing.Margin = new System.Windows.Forms.Padding(2);
            this.bnPing.Name = "bnPing";
            this.bnPing.Size = new System.Drawing.Size(60, 21);
            this.bnPing.TabIndex = 33;
            this.bnPing.Text = "Ping";
            this.bnPing.UseVisualStyleBackColor = true;
            this.bnPing.Click += new System.EventHandler(this.bnPing_Click);
            // 
            // bnRefresh
            // 
            this.bnRefresh.Location = new System.Drawing.Point(4, 319);
            this.bnRefresh.Margin = new System.Windows.Forms.Padding(2);
            this.bnRefresh.Name = "bnRefresh";
            this.bnRefresh.Size = new System.Drawing.Size(60, 21);
            this.bnRefresh.TabIndex = 34;
            this.bnRefresh.Text = "Refresh";
            this.bnRefresh.UseVisualStyleBackColor = true;
            this.bnRefresh.Click += new System.EventHandler(this.bnRefresh_Click);
            // 
            // gbEffect
            // 
            this.gbEffect.Controls.Add(this.bnEffect);
            this.gbEffect.Controls.Add(this.label7);
            this.gbEffect.Controls.Add(this.nEffectSpeed);
            this.gbEffect.Controls.Add(this.cbEffect);
            this.gbEffect.Enabled = false;
            this.gbEffect.Location = new System.Drawing.Point(182, 11);
            this.gbEffect.Margin = new System.Windows.Forms.Padding(2);
            this.gbEffect.Name = "gbEffect";
            this.gbEffect.Padding = new System.Windows.Forms.Padding(2);
            this.gbEffect.Size = new System.Drawing.Size(206, 139);
            this.gbEffect.TabIndex = 24;
            this.gbEffect.TabStop = false;
            this.gbEffect.Text = "Effect";
            // 
            // bnEffect
            // 
            this.bnEffect.Location = new System.Drawing.Point(80, 92);
            this.bnEffect.Margin = new System.Windows.Forms.Padding(2);
            this.bnEffect.Name = "bnEffect";
            this.bnEffect.Size = new System.Drawing.Size(56, 23);
            this.bnEffect.TabIndex = 25;
            this.bnEffect.Text = "Send";
            this.bnEffect.UseVisualStyleBackColor = true;
            this.bnEffect.Click += new System.EventHandler(this.bnEffect_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(56, 66);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 13);
            this.label7.TabIndex = 24;
            this.label7.Text = "Speed";
            // 
            // nEffectSpeed
            // 
            this.nEffectSpeed.Location = new System.Drawing.Point(98, 63);
            this.nEffectSpeed.Margin = new System.Windows.Forms.Padding(2);
            this.nEffectSpeed.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nEffectSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nEffectSpeed.Name = "nEffectSpeed";
            this.nEffectSpeed.Size = new System.Drawing.Size(38, 20);
            this.nEffectSpeed.TabIndex = 22;
            this.nEffectSpeed.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cbEffect
            // 
            this.cbEffect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEffect.FormattingEnabled = true;
            this.cbEffect.Items.AddRange(new object[] {
            "Flicker",
            "Sparkle",
            "Twinkle"});
            this.cbEffect.Location = new System.Drawing.Point(58, 20);
            this.cbEffect.Margin = new System.Windows.Forms.Padding(2);
            this.cbEffect.Name = "cbEffect";
            this.cbEffect.Size = new System.Drawing.Size(79, 21);
            this.cbEffect.TabIndex = 0;
            this.cbEffect.SelectedIndexChanged += new System.EventHandler(this.cbEffect_SelectedIndexChanged);
            // 
            // gbFade
            // 
            this.gbFade.Controls.Add(this.bnFadeDown);
            this.gbFade.Controls.Add(this.cbFadeEffect);
            this.gbFade.Controls.Add(this.label3);
            this.gbFade.Controls.Add(this.nFadeSecs);
            this.gbFade.Controls.Add(this.bnFadeUp);
            this.gbFade.Enabled = false;
            this.gbFade.Location = new System.Drawing.Point(182, 150);
            this.gbFade.Margin = new System.Windows.Forms.Padding(2);
            this.gbFade.Name = "gbFade";
            this.gbFade.Padding = new System.Windows.Forms.Padding(2);
            this.gbFade.Size = new System.Drawing.Size(206, 204);
            this.gbFade.TabIndex = 21;
            this.gbFade.TabStop = false;
            this.gbFade.Text = "Fade";
            // 
            // bnFadeDown
            // 
            this.bnFadeDown.Location = new System.Drawing.Point(13, 84);
            this.bnFadeDown.Margin = new System.Windows.Forms.Padding(2);
            this.bnFadeDown.Name = "bnFadeDown";
            this.bnFadeDown.Size = new System.Drawing.Size(70, 23);
            this.bnFadeDown.TabIndex = 26;
            this.bnFadeDown.Text = "Fade Down";
            this.bnFadeDown.UseVisualStyleBackColor = true;
            this.bnFadeDown.Click += new System.EventHandler(this.bnFade_Click);
            // 
            // cbFadeEffect
            // 
            this.cbFadeEffect.AutoSize = true;
            this.cbFadeEffect.Location = new System.Drawing.Point(114, 89);
            this.cbFadeEffect.Margin = new System.Windows.Forms.Padding(2);
            this.cbFadeEffect.Name = "cbFadeEffect";
            this.cbFadeEffect.Size = new System.Drawing.Size(83, 17);
            this.cbFadeEffect.TabIndex = 25;
            this.cbFadeEffect.Text = "With effects";
            this.cbFadeEffect.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(104, 37);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 24;
            this.label3.Text = "Duration (Secs)";
            // 
            // nFadeSecs
            // 
            this.nFadeSecs.DecimalPlaces = 1;
            this.nFadeSecs.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.nFadeSecs.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nFadeSecs.Location = new System.Drawing.Point(114, 58);
            this.nFadeSecs.Margin = new System.Windows.Forms.Padding(2);
            this.nFadeSecs.Name = "nFadeSecs";
            this.nFadeSecs.Size = new System.Drawing.Size(47, 20);
            this.nFadeSecs.TabIndex = 19;
            this.nFadeSecs.ThousandsSeparator = true;
            this.nFadeSecs.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            // 
            // bnFadeUp
            // 
            this.bnFadeUp.Location = new System.Drawing.Point(13, 41);
            this.bnFadeUp.Margin = new System.Windows.Forms.Padding(2);
            this.bnFadeUp.Name = "bnFadeUp";
            this.bnFadeUp.Size = new System.Drawing.Size(70, 23);
            this.bnFadeUp.TabIndex = 17;
            this.bnFadeUp.Text = "Fade Up";
            this.bnFadeUp.UseVisualStyleBackColor = true;
            this.bnFadeUp.Click += new System.EventHandler(this.bnFade_Click);
            // 
            // gbRGBBrightness
            // 
            this.gbRGBBrightness.Controls.Add(this.label18);
            this.gbRGBBrightness.Controls.Add(this.label17);
            this.gbRGBBrightness.Controls.Add(this.label16);
            this.gbRGBBrightness.Controls.Add(this.lbBlue);
            this.gbRGBBrightness.Controls.Add(this.tbBlue);
            this.gbRGBBrightness.Controls.Add(this.lbGreen);
            this.gbRGBBrightness.Controls.Add(this.tbGreen);
            this.gbRGBBrightness.Controls.Add(this.nRGBChannel);
            this.gbRGBBrightness.Controls.Add(this.lbRed);
            this.gbRGBBrightness.Controls.Add(this.tbRed);
            this.gbRGBBrightness.Controls.Add(this.label2);
            this.gbRGBBrightness.Enabled = false;
            this.gbRGBBrightness.Location = new System.Drawing.Point(4, 4);
            this.gbRGBBrightness.Margin = new System.Windows.Forms.Padding(2);
            this.gbRGBBrightness.Name = "gbRGBBrightness";
            this.gbRGBBrightness.Padding = new System.Windows.Forms.Padding(2);
            this.gbRGBBrightness.Size = new System.Drawing.Size(170, 189);
            this.gbRGBBrightness.TabIndex = 53;
            this.gbRGBBrightness.TabStop = false;
            this.gbRGBBrightness.Text = "Channel";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(106, 57);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(28, 13);
            this.label18.TabIndex = 59;
            this.label18.Text = "Blue";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(54, 57);
            this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(36, 13);
            this.label17.TabIndex = 58;
            this.label17.Text = "Green";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(4, 57);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(27, 13);
            this.label16.TabIndex = 57;
            this.label16.Text = "Red";
            // 
            // lbBlue
            // 
            this.lbBlue.AutoSize = true;
            this.lbBlue.Location = new System.Drawing.Point(114, 151);
            this.lbBlue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbBlue.Name = "lbBlue";
            this.lbBlue.Size = new System.Drawing.Size(13, 13);
            this.lbBlue.TabIndex = 56;
            this.lbBlue.Text = "0";
            this.lbBlue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbBlue
            // 
            this.tbBlue.LargeChange = 20;
            this.tbBlue.Location = new System.Drawing.Point(108, 67);
            this.tbBlue.Margin = new System.Windows.Forms.Padding(2);
            this.tbBlue.Maximum = 255;
            this.tbBlue.Name = "tbBlue";
            this.tbBlue.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbBlue.Size = new System.Drawing.Size(45, 88);
            this.tbBlue.TabIndex = 55;
            this.tbBlue.TickFrequency = 20;
            this.tbBlue.ValueChanged += new System.EventHandler(this.RGBtrackbar_ValueChanged);
            // 
            // lbGreen
            // 
            this.lbGreen.AutoSize = true;
            this.lbGreen.Location = new System.Drawing.Point(62, 152);
            this.lbGreen.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbGreen.Name = "lbGreen";
            this.lbGreen.Size = new System.Drawing.Size(13, 13);
            this.lbGreen.TabIndex = 54;
            this.lbGreen.Text = "0";
            this.lbGreen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbGreen
            // 
            this.tbGreen.LargeChange = 20;
            this.tbGreen.Location = new System.Drawing.Point(56, 68);
            this.tbGreen.Margin = new System.Windows.Forms.Padding(2);
            this.tbGreen.Maximum = 255;
            this.tbGreen.Name = "tbGreen";
            this.tbGreen.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbGreen.Size = new System.Drawing.Size(45, 88);
            this.tbGreen.TabIndex = 53;
            this.tbGreen.TickFrequency = 20;
            this.tbGreen.ValueChanged += new System.EventHandler(this.RGBtrackbar_ValueChanged);
            // 
            // nRGBChannel
            // 
            this.nRGBChannel.Location = new System.Drawing.Point(62, 20);
            this.nRGBChannel.Margin = new System.Windows.Forms.Padding(2);
            this.nRGBChannel.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nRGBChannel.Name = "nRGBChannel";
            this.nRGBChannel.Size = new System.Drawing.Size(56, 20);
            this.nRGBChannel.TabIndex = 52;
            this.nRGBChannel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbRed
            // 
            this.lbRed.AutoSize = true;
            this.lbRed.Location = new System.Drawing.Point(12, 151);
            this.lbRed.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRed.Name = "lbRed";
            this.lbRed.Size = new System.Drawing.Size(13, 13);
            this.lbRed.TabIndex = 17;
            this.lbRed.Text = "0";
            this.lbRed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbRed
            // 
            this.tbRed.LargeChange = 20;
            this.tbRed.Location = new System.Drawing.Point(6, 67);
            this.tbRed.Margin = new System.Windows.Forms.Padding(2);
            this.tbRed.Maximum = 255;
            this.tbRed.Name = "tbRed";
            this.tbRed.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbRed.Size = new System.Drawing.Size(45, 88);
            this.tbRed.TabIndex = 13;
            this.tbRed.TickFrequency = 20;
            this.tbRed.ValueChanged += new System.EventHandler(this.RGBtrackbar_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 21);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Channel";
            // 
            // DeviceManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(652, 382);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.Name = "DeviceManagerForm";
            this.Text = "Lorvodex Device Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.panel1.ResumeLayout(false);
            this.gbSerial.ResumeLayout(false);
            this.gbSerial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nControllerId)).EndInit();
            this.gbBrightness.ResumeLayout(false);
            this.gbBrightness.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBrightness)).EndInit();
            this.gbInfo.ResumeLayout(false);
            this.gbInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nOutputsPerChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNoOfChannels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nChangedControllerId)).EndInit();
            this.gbEffect.ResumeLayout(false);
            this.gbEffect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nEffectSpeed)).EndInit();
            this.gbFade.ResumeLayout(false);
            this.gbFade.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nFadeSecs)).EndInit();
            this.gbRGBBrightness.ResumeLayout(false);
            this.gbRGBBrightness.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRGBChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRed)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TrackBar tbBrightness;
        private System.Windows.Forms.CheckBox cbChan8;
        private System.Windows.Forms.CheckBox cbChan7;
        private System.Windows.Forms.CheckBox cbChan6;
        private System.Windows.Forms.CheckBox cbChan5;
        private System.Windows.Forms.CheckBox cbChan4;
        private System.Windows.Forms.CheckBox cbChan3;
        private System.Windows.Forms.CheckBox cbChan2;
        private System.Windows.Forms.CheckBox cbChan1;
        private System.Windows.Forms.Label lbCtrl;
        private System.Windows.Forms.Button bnOff;
        private System.Windows.Forms.Button bnOn;
        private System.Windows.Forms.GroupBox gbFade;
        private System.Windows.Forms.Button bnFadeUp;
        private System.Windows.Forms.GroupBox gbBrightness;
        private System.Windows.Forms.NumericUpDown nFadeSecs;
        private System.Windows.Forms.Label lbBrightness;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gbSerial;
        private System.Windows.Forms.NumericUpDown nChangedControllerId;
        private System.Windows.Forms.GroupBox gbEffect;
        private System.Windows.Forms.Button bnEffect;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nEffectSpeed;
        private System.Windows.Forms.ComboBox cbEffect;
        private System.Windows.Forms.CheckBox cbFadeEffect;
        private System.Windows.Forms.NumericUpDown nControllerId;
        private System.Windows.Forms.ComboBox cbPorts;
        private System.Windows.Forms.Label lbPorts;
        private System.Windows.Forms.GroupBox gbInfo;
        private System.Windows.Forms.Label lbPingSent;
        private System.Windows.Forms.Label lbNotFound;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbOverrunErrors;
        private System.Windows.Forms.Label lbFramingErrors;
        private System.Windows.Forms.Label lbChecksumErrors;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lbFirmware;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lbCtlType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button bnPing;
        private System.Windows.Forms.Button bnRefresh;
        private System.Windows.Forms.ComboBox cbBaudrate;
        private System.Windows.Forms.Label lbBaud;
        private System.Windows.Forms.Button bnSaveConfig;
        private System.Windows.Forms.ComboBox cbPortBaud;
        private System.Windows.Forms.Label lbPortBaud;
        private System.Windows.Forms.GroupBox gbRGBBrightness;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lbBlue;
        private System.Windows.Forms.TrackBar tbBlue;
        private System.Windows.Forms.Label lbGreen;
        private System.Windows.Forms.TrackBar tbGreen;
        private System.Windows.Forms.NumericUpDown nRGBChannel;
        private System.Windows.Forms.Label lbRed;
        private System.Windows.Forms.TrackBar tbRed;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nOutputsPerChannel;
        private System.Windows.Forms.NumericUpDown nNoOfChannels;
        private System.Windows.Forms.Label lbOutputs;
        private System.Windows.Forms.Button bnFadeDown;
        private System.Windows.Forms.Button bnFirmware;
        private System.Windows.Forms.Button bnSearch;
        private System.Windows.Forms.TextBox tbCtrlName;
        private System.Windows.Forms.Label lbCtrlName;
        private System.Windows.Forms.ComboBox cbStandalone;
        private System.Windows.Forms.Label lbStandAlone;
        private System.Windows.Forms.CheckBox cbChan16;
        private System.Windows.Forms.CheckBox cbChan13;
        private System.Windows.Forms.CheckBox cbChan14;
        private System.Windows.Forms.CheckBox cbChan9;
        private System.Windows.Forms.CheckBox cbChan12;
        private System.Windows.Forms.CheckBox cbChan10;
        private System.Windows.Forms.CheckBox cbChan15;
        private System.Windows.Forms.CheckBox cbChan11;
        private System.Windows.Forms.Button bnRefreshPorts;
        private System.Windows.Forms.Label lbStatusLine;
        private System.Windows.Forms.Label lblFirmwareUpdateMsg;
    }
}
