namespace ShowPlayer
{
    partial class RegisterDisplayForm 
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterDisplayForm));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.tbWebsite = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.gbReviews = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbMessages = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbReviews = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbWebsite = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbInteractive = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.tbAbout = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbDisplayName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.gbWiFiConfig = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX27 = new DevComponents.DotNetBar.LabelX();
            this.labelX26 = new DevComponents.DotNetBar.LabelX();
            this.tbWifiPwd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbWifiSSID = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.gbAudioPortConfig = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.bnGetMyIP = new DevComponents.DotNetBar.ButtonX();
            this.tbIPStreamAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbAudioIpAddress = new DevComponents.DotNetBar.LabelX();
            this.lbMaxConnections = new DevComponents.DotNetBar.LabelX();
            this.nudMaxAudioClients = new System.Windows.Forms.NumericUpDown();
            this.lbAudio2 = new DevComponents.DotNetBar.LabelX();
            this.lbAudioPort = new DevComponents.DotNetBar.LabelX();
            this.tbAudioPort = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.rbAudioStreamWIFI = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.rbAudioStreamCloud = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbAudioStreamDisabled = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.rbAudioStreamWAN = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX23 = new DevComponents.DotNetBar.LabelX();
            this.superTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.tbDonations = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbCharityName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.tbCharityLogo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.tbCharityWebsite = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.superTabItem3 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.dtiFromDate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.dtiToDate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.dtiFromTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.cbSun = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dtiToTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.cbSat = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbMon = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbFri = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbTue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbThu = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbWed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superTabItem4 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.bnLookup = new DevComponents.DotNetBar.ButtonX();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.tbLongitude = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbLatitude = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbAddress1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.tbAddress2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.tbAddress3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbPostcode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbAddress4 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.superTabItem5 = new DevComponents.DotNetBar.SuperTabItem();
            this.cbOverwrite = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.bnCancel = new DevComponents.DotNetBar.ButtonX();
            this.bnSave = new DevComponents.DotNetBar.ButtonX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.gbReviews.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.gbWiFiConfig.SuspendLayout();
            this.gbAudioPortConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxAudioClients)).BeginInit();
            this.superTabControlPanel3.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtiFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiFromTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiToTime)).BeginInit();
            this.superTabControlPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.superTabControl1);
            this.panelEx1.Controls.Add(this.cbOverwrite);
            this.panelEx1.Controls.Add(this.buttonX1);
            this.panelEx1.Controls.Add(this.bnCancel);
            this.panelEx1.Controls.Add(this.bnSave);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(583, 605);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // superTabControl1
            // 
            this.superTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            // 
            // 
            // 
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Controls.Add(this.superTabControlPanel3);
            this.superTabControl1.Controls.Add(this.superTabControlPanel4);
            this.superTabControl1.Controls.Add(this.superTabControlPanel5);
            this.superTabControl1.Location = new System.Drawing.Point(3, 0);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 4;
            this.superTabControl1.Size = new System.Drawing.Size(580, 548);
            this.superTabControl1.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.superTabControl1.TabIndex = 12;
            this.superTabControl1.Tabs.Add(this.superTabItem1);
            this.superTabControl1.Tabs.Add(this.superTabItem5);
            this.superTabControl1.Tabs.Add(this.superTabItem4);
            this.superTabControl1.Tabs.Add(this.superTabItem3);
            this.superTabControl1.Tabs.Add(this.superTabItem2);
            this.superTabControl1.Text = "Charity";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.labelX20);
            this.superTabControlPanel1.Controls.Add(this.tbWebsite);
            this.superTabControlPanel1.Controls.Add(this.labelX8);
            this.superTabControlPanel1.Controls.Add(this.gbReviews);
            this.superTabControlPanel1.Controls.Add(this.labelX7);
            this.superTabControlPanel1.Controls.Add(this.labelX2);
            this.superTabControlPanel1.Controls.Add(this.tbAbout);
            this.superTabControlPanel1.Controls.Add(this.tbDisplayName);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(580, 523);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.superTabItem1;
            // 
            // labelX20
            // 
            this.labelX20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX20.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX20.Location = new System.Drawing.Point(9, 12);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(559, 58);
            this.labelX20.TabIndex = 10;
            this.labelX20.Text = "Enter some details about your display.\r\nThis information will be displayed on th" +
    "e Mobile App when users connect.";
            this.labelX20.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // tbWebsite
            // 
            this.tbWebsite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.tbWebsite.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbWebsite.Location = new System.Drawing.Point(109, 383);
            this.tbWebsite.MaxLength = 255;
            this.tbWebsite.Name = "tbWebsite";
            this.tbWebsite.PreventEnterBeep = true;
            this.tbWebsite.Size = new System.Drawing.Size(453, 14);
            this.superTooltip1.SetSuperTooltip(this.tbWebsite, new DevComponents.DotNetBar.SuperTooltipInfo("Website URL (Optional)", "", "If you have a website or a facebook page about your display, enter the URL here.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.tbWebsite.TabIndex = 8;
            this.tbWebsite.WatermarkText = "(Optional)";
            // 
            // labelX8
            // 
            this.labelX8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(28, 380);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(75, 23);
            this.labelX8.TabIndex = 7;
            this.labelX8.Text = "Website URL:";
            this.labelX8.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // gbReviews
            // 
            this.gbReviews.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbReviews.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbReviews.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbReviews.Controls.Add(this.cbMessages);
            this.gbReviews.Controls.Add(this.cbReviews);
            this.gbReviews.Controls.Add(this.cbWebsite);
            this.gbReviews.Controls.Add(this.cbInteractive);
            this.gbReviews.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbReviews.Location = new System.Drawing.Point(9, 415);
            this.gbReviews.Name = "gbReviews";
            this.gbReviews.Size = new System.Drawing.Size(553, 87);
            // 
            // 
            // 
            this.gbReviews.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gbReviews.Style.BackColorGradientAngle = 90;
            this.gbReviews.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gbReviews.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbReviews.Style.BorderBottomWidth = 1;
            this.gbReviews.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbReviews.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbReviews.Style.BorderLeftWidth = 1;
            this.gbReviews.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbReviews.Style.BorderRightWidth = 1;
            this.gbReviews.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbReviews.Style.BorderTopWidth = 1;
            this.gbReviews.Style.CornerDiameter = 4;
            this.gbReviews.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbReviews.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gbReviews.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbReviews.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gbReviews.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gbReviews.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbReviews.TabIndex = 7;
            this.gbReviews.Text = "Permissions";
            // 
            // cbMessages
            // 
            // 
            // 
            // 
            this.cbMessages.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbMessages.Location = new System.Drawing.Point(13, 32);
            this.cbMessages.Name = "cbMessages";
            this.cbMessages.Size = new System.Drawing.Size(167, 23);
            this.cbMessages.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.cbMessages, new DevComponents.DotNetBar.SuperTooltipInfo("Messages", "", "If enabled, users will be able to send short messages to your display. If config" +
                    "ured the Show Player will display these messages on the display (Projecter, Pixe" +
                    "l Grid, Pixel Tree etc).", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.cbMessages.TabIndex = 3;
            this.cbMessages.Text = "Allow Messages";
            // 
            // cbReviews
            // 
            // 
            // 
            // 
            this.cbReviews.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbReviews.Location = new System.Drawing.Point(272, 3);
            this.cbReviews.Name = "cbReviews";
            this.cbReviews.Size = new System.Drawing.Size(167, 23);
            this.cbReviews.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.cbReviews, new DevComponents.DotNetBar.SuperTooltipInfo("Reviews", "", "If enabled, users will be able to submit reviews, which are displayed on a web" +
                    "site along with the details of your display.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.cbReviews.TabIndex = 2;
            this.cbReviews.Text = "Allow Reviews";
            // 
            // cbWebsite
            // 
            // 
            // 
            // 
            this.cbWebsite.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbWebsite.Location = new System.Drawing.Point(272, 32);
            this.cbWebsite.Name = "cbWebsite";
            this.cbWebsite.Size = new System.Drawing.Size(167, 23);
            this.cbWebsite.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.cbWebsite, new DevComponents.DotNetBar.SuperTooltipInfo("Visible on Website", "", resources.GetString("cbWebsite.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.cbWebsite.TabIndex = 1;
            this.cbWebsite.Text = "Visible on Website";
            // 
            // cbInteractive
            // 
            // 
            // 
            // 
            this.cbInteractive.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbInteractive.Location = new System.Drawing.Point(13, 3);
            this.cbInteractive.Name = "cbInteractive";
            this.cbInteractive.Size = new System.Drawing.Size(167, 23);
            this.cbInteractive.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.cbInteractive, new DevComponents.DotNetBar.SuperTooltipInfo("Interactive Shows", "", "If this is enabled and you run the Show Player in Interactive mode, People at yo" +
                    "ur display will be able to select and start shows from the Lorvodex App.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.cbInteractive.TabIndex = 0;
            this.cbInteractive.Text = "Allow Interactive Control";
            // 
            // labelX7
            // 
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(42, 102);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(61, 23);
            this.labelX7.TabIndex = 6;
            this.labelX7.Text = "About :";
            this.labelX7.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(25, 76);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(78, 23);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "Display Name :";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // tbAbout
            // 
            this.tbAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.tbAbout.Border.Class = "TextBoxBorder";
            this.tbAbout.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbAbout.Location = new System.Drawing.Point(109, 105);
            this.tbAbout.MaxLength = 3000;
            this.tbAbout.Multiline = true;
            this.tbAbout.Name = "tbAbout";
            this.tbAbout.PreventEnterBeep = true;
            this.tbAbout.Size = new System.Drawing.Size(453, 272);
            this.superTooltip1.SetSuperTooltip(this.tbAbout, new DevComponents.DotNetBar.SuperTooltipInfo("About", "", "A short description about your display. Include features of your display and why" +
                    " you do the display etc. This information is displayed on the website and on th" +
                    "e mobile app.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.tbAbout.TabIndex = 5;
            this.tbAbout.WatermarkText = "(Optional details about your display)";
            // 
            // tbDisplayName
            // 
            this.tbDisplayName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.tbDisplayName.Border.Class = "TextBoxBorder";
            this.tbDisplayName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbDisplayName.Location = new System.Drawing.Point(109, 79);
            this.tbDisplayName.MaxLength = 255;
            this.tbDisplayName.Name = "tbDisplayName";
            this.tbDisplayName.PreventEnterBeep = true;
            this.tbDisplayName.Size = new System.Drawing.Size(453, 20);
            this.superTooltip1.SetSuperTooltip(this.tbDisplayName, new DevComponents.DotNetBar.SuperTooltipInfo("Display Name", "", "The name of your display.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.tbDisplayName.TabIndex = 4;
            this.tbDisplayName.WatermarkText = "(Enter a name for your Display)";
            // 
            // superTabItem1
            // 
            this.superTabItem1.AttachedControl = this.superTabControlPanel1;
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            this.superTabItem1.Text = "Details";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.gbWiFiConfig);
            this.superTabControlPanel2.Controls.Add(this.gbAudioPortConfig);
            this.superTabControlPanel2.Controls.Add(this.labelX17);
            this.superTabControlPanel2.Controls.Add(this.rbAudioStreamWIFI);
            this.superTabControlPanel2.Controls.Add(this.labelX25);
            this.superTabControlPanel2.Controls.Add(this.rbAudioStreamCloud);
            this.superTabControlPanel2.Controls.Add(this.rbAudioStreamDisabled);
            this.superTabControlPanel2.Controls.Add(this.labelX24);
            this.superTabControlPanel2.Controls.Add(this.rbAudioStreamWAN);
            this.superTabControlPanel2.Controls.Add(this.labelX23);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(580, 523);
            this.superTabControlPanel2.TabIndex = 2;
            this.superTabControlPanel2.TabItem = this.superTabItem2;
            // 
            // gbWiFiConfig
            // 
            this.gbWiFiConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbWiFiConfig.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbWiFiConfig.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbWiFiConfig.Controls.Add(this.labelX27);
            this.gbWiFiConfig.Controls.Add(this.labelX26);
            this.gbWiFiConfig.Controls.Add(this.tbWifiPwd);
            this.gbWiFiConfig.Controls.Add(this.tbWifiSSID);
            this.gbWiFiConfig.Controls.Add(this.labelX18);
            this.gbWiFiConfig.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbWiFiConfig.Location = new System.Drawing.Point(321, 392);
            this.gbWiFiConfig.Name = "gbWiFiConfig";
            this.gbWiFiConfig.Size = new System.Drawing.Size(248, 128);
            // 
            // 
            // 
            this.gbWiFiConfig.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gbWiFiConfig.Style.BackColorGradientAngle = 90;
            this.gbWiFiConfig.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gbWiFiConfig.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbWiFiConfig.Style.BorderBottomWidth = 1;
            this.gbWiFiConfig.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbWiFiConfig.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbWiFiConfig.Style.BorderLeftWidth = 1;
            this.gbWiFiConfig.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbWiFiConfig.Style.BorderRightWidth = 1;
            this.gbWiFiConfig.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbWiFiConfig.Style.BorderTopWidth = 1;
            this.gbWiFiConfig.Style.CornerDiameter = 4;
            this.gbWiFiConfig.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbWiFiConfig.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gbWiFiConfig.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbWiFiConfig.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gbWiFiConfig.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gbWiFiConfig.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbWiFiConfig.TabIndex = 33;
            this.gbWiFiConfig.Text = "WiFi Connection";
            // 
            // labelX27
            // 
            // 
            // 
            // 
            this.labelX27.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX27.Location = new System.Drawing.Point(3, 68);
            this.labelX27.Name = "labelX27";
            this.labelX27.Size = new System.Drawing.Size(236, 42);
            this.labelX27.TabIndex = 33;
            this.labelX27.Text = "Optional : Allow the mobile app to automatically connect to your WiFi (NOT RECOMM" +
    "ENDED)";
            this.labelX27.WordWrap = true;
            // 
            // labelX26
            // 
            // 
            // 
            // 
            this.labelX26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX26.Location = new System.Drawing.Point(1, 37);
            this.labelX26.Name = "labelX26";
            this.labelX26.Size = new System.Drawing.Size(63, 25);
            this.labelX26.TabIndex = 32;
            this.labelX26.Text = "Password :";
            this.labelX26.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // tbWifiPwd
            // 
            // 
            // 
            // 
            this.tbWifiPwd.Border.Class = "TextBoxBorder";
            this.tbWifiPwd.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbWifiPwd.Location = new System.Drawing.Point(74, 42);
            this.tbWifiPwd.MaxLength = 255;
            this.tbWifiPwd.Name = "tbWifiPwd";
            this.tbWifiPwd.PreventEnterBeep = true;
            this.tbWifiPwd.Size = new System.Drawing.Size(147, 20);
            this.superTooltip1.SetSuperTooltip(this.tbWifiPwd, new DevComponents.DotNetBar.SuperTooltipInfo("WiFi Password", "", "Enter the password for your WiFi", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.tbWifiPwd.TabIndex = 31;
            // 
            // tbWifiSSID
            // 
            // 
            // 
            // 
            this.tbWifiSSID.Border.Class = "TextBoxBorder";
            this.tbWifiSSID.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbWifiSSID.Location = new System.Drawing.Point(74, 13);
            this.tbWifiSSID.MaxLength = 255;
            this.tbWifiSSID.Name = "tbWifiSSID";
            this.tbWifiSSID.PreventEnterBeep = true;
            this.tbWifiSSID.Size = new System.Drawing.Size(147, 20);
            this.superTooltip1.SetSuperTooltip(this.tbWifiSSID, new DevComponents.DotNetBar.SuperTooltipInfo("WIFI SSID", "", "Enter the broadcast SSID for your WiFi", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.tbWifiSSID.TabIndex = 30;
            // 
            // labelX18
            // 
            // 
            // 
            // 
            this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX18.Location = new System.Drawing.Point(21, 9);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(43, 25);
            this.labelX18.TabIndex = 18;
            this.labelX18.Text = "SSID :";
            this.labelX18.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // gbAudioPortConfig
            // 
            this.gbAudioPortConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbAudioPortConfig.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbAudioPortConfig.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbAudioPortConfig.Controls.Add(this.bnGetMyIP);
            this.gbAudioPortConfig.Controls.Add(this.tbIPStreamAddress);
            this.gbAudioPortConfig.Controls.Add(this.lbAudioIpAddress);
            this.gbAudioPortConfig.Controls.Add(this.lbMaxConnections);
            this.gbAudioPortConfig.Controls.Add(this.nudMaxAudioClients);
            this.gbAudioPortConfig.Controls.Add(this.lbAudio2);
            this.gbAudioPortConfig.Controls.Add(this.lbAudioPort);
            this.gbAudioPortConfig.Controls.Add(this.tbAudioPort);
            this.gbAudioPortConfig.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbAudioPortConfig.Location = new System.Drawing.Point(9, 391);
            this.gbAudioPortConfig.Name = "gbAudioPortConfig";
            this.gbAudioPortConfig.Size = new System.Drawing.Size(306, 129);
            // 
            // 
            // 
            this.gbAudioPortConfig.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gbAudioPortConfig.Style.BackColorGradientAngle = 90;
            this.gbAudioPortConfig.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gbAudioPortConfig.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbAudioPortConfig.Style.BorderBottomWidth = 1;
            this.gbAudioPortConfig.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbAudioPortConfig.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbAudioPortConfig.Style.BorderLeftWidth = 1;
            this.gbAudioPortConfig.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbAudioPortConfig.Style.BorderRightWidth = 1;
            this.gbAudioPortConfig.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbAudioPortConfig.Style.BorderTopWidth = 1;
            this.gbAudioPortConfig.Style.CornerDiameter = 4;
            this.gbAudioPortConfig.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbAudioPortConfig.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gbAudioPortConfig.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbAudioPortConfig.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gbAudioPortConfig.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gbAudioPortConfig.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbAudioPortConfig.TabIndex = 32;
            this.gbAudioPortConfig.Text = "Port Configuration";
            // 
            // bnGetMyIP
            // 
            this.bnGetMyIP.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnGetMyIP.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bnGetMyIP.Location = new System.Drawing.Point(234, 29);
            this.bnGetMyIP.Name = "bnGetMyIP";
            this.bnGetMyIP.Size = new System.Drawing.Size(66, 20);
            this.bnGetMyIP.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnGetMyIP.TabIndex = 29;
            this.bnGetMyIP.Text = "Get My IP";
            this.bnGetMyIP.Click += new System.EventHandler(this.bnGetMyIP_Click);
            // 
            // tbIPStreamAddress
            // 
            // 
            // 
            // 
            this.tbIPStreamAddress.Border.Class = "TextBoxBorder";
            this.tbIPStreamAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbIPStreamAddress.Location = new System.Drawing.Point(107, 29);
            this.tbIPStreamAddress.MaxLength = 255;
            this.tbIPStreamAddress.Name = "tbIPStreamAddress";
            this.tbIPStreamAddress.PreventEnterBeep = true;
            this.tbIPStreamAddress.Size = new System.Drawing.Size(121, 20);
            this.superTooltip1.SetSuperTooltip(this.tbIPStreamAddress, new DevComponents.DotNetBar.SuperTooltipInfo("Audio Streaming Network Address", "", "The IP Address used for Streaming Audio", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.tbIPStreamAddress.TabIndex = 7;
            // 
            // lbAudioIpAddress
            // 
            // 
            // 
            // 
            this.lbAudioIpAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbAudioIpAddress.Location = new System.Drawing.Point(34, 25);
            this.lbAudioIpAddress.Name = "lbAudioIpAddress";
            this.lbAudioIpAddress.Size = new System.Drawing.Size(65, 25);
            this.lbAudioIpAddress.TabIndex = 17;
            this.lbAudioIpAddress.Text = "IP Address:";
            this.lbAudioIpAddress.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lbMaxConnections
            // 
            // 
            // 
            // 
            this.lbMaxConnections.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbMaxConnections.Location = new System.Drawing.Point(3, 76);
            this.lbMaxConnections.Name = "lbMaxConnections";
            this.lbMaxConnections.Size = new System.Drawing.Size(98, 25);
            this.lbMaxConnections.TabIndex = 18;
            this.lbMaxConnections.Text = "Max Connections:";
            this.lbMaxConnections.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // nudMaxAudioClients
            // 
            this.nudMaxAudioClients.Location = new System.Drawing.Point(107, 80);
            this.nudMaxAudioClients.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudMaxAudioClients.Name = "nudMaxAudioClients";
            this.nudMaxAudioClients.Size = new System.Drawing.Size(74, 20);
            this.superTooltip1.SetSuperTooltip(this.nudMaxAudioClients, new DevComponents.DotNetBar.SuperTooltipInfo("Max Connections", "", "This is the Maximum number of connections that are permitted at any one time. A" +
                    " value of 0 allows unlimited connections.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.nudMaxAudioClients.TabIndex = 19;
            // 
            // lbAudio2
            // 
            // 
            // 
            // 
            this.lbAudio2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbAudio2.Location = new System.Drawing.Point(191, 79);
            this.lbAudio2.Name = "lbAudio2";
            this.lbAudio2.Size = new System.Drawing.Size(79, 19);
            this.lbAudio2.TabIndex = 28;
            this.lbAudio2.Text = "(0 = Unlimited)";
            this.lbAudio2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lbAudioPort
            // 
            // 
            // 
            // 
            this.lbAudioPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbAudioPort.Location = new System.Drawing.Point(3, 51);
            this.lbAudioPort.Name = "lbAudioPort";
            this.lbAudioPort.Size = new System.Drawing.Size(98, 25);
            this.lbAudioPort.TabIndex = 26;
            this.lbAudioPort.Text = "Port:";
            this.lbAudioPort.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // tbAudioPort
            // 
            // 
            // 
            // 
            this.tbAudioPort.Border.Class = "TextBoxBorder";
            this.tbAudioPort.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbAudioPort.Location = new System.Drawing.Point(107, 55);
            this.tbAudioPort.MaxLength = 255;
            this.tbAudioPort.Name = "tbAudioPort";
            this.tbAudioPort.PreventEnterBeep = true;
            this.tbAudioPort.Size = new System.Drawing.Size(74, 20);
            this.superTooltip1.SetSuperTooltip(this.tbAudioPort, new DevComponents.DotNetBar.SuperTooltipInfo("Audio Streaming Network Address", "", resources.GetString("tbAudioPort.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.tbAudioPort.TabIndex = 27;
            this.tbAudioPort.Text = "11013";
            // 
            // labelX17
            // 
            this.labelX17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX17.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX17.Location = new System.Drawing.Point(48, 228);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(498, 55);
            this.labelX17.TabIndex = 31;
            this.labelX17.Text = resources.GetString("labelX17.Text");
            this.labelX17.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX17.WordWrap = true;
            // 
            // rbAudioStreamWIFI
            // 
            // 
            // 
            // 
            this.rbAudioStreamWIFI.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbAudioStreamWIFI.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbAudioStreamWIFI.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAudioStreamWIFI.Location = new System.Drawing.Point(28, 199);
            this.rbAudioStreamWIFI.Name = "rbAudioStreamWIFI";
            this.rbAudioStreamWIFI.Size = new System.Drawing.Size(500, 23);
            this.rbAudioStreamWIFI.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbAudioStreamWIFI.TabIndex = 30;
            this.rbAudioStreamWIFI.Text = "Over your private LAN or WiFi (Recommended for Family and Friends use)";
            this.rbAudioStreamWIFI.CheckedChanged += new System.EventHandler(this.rbAudioStreamDisabled_CheckedChanged);
            // 
            // labelX25
            // 
            this.labelX25.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labelX25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX25.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX25.Location = new System.Drawing.Point(48, 318);
            this.labelX25.Name = "labelX25";
            this.labelX25.Size = new System.Drawing.Size(522, 78);
            this.labelX25.TabIndex = 25;
            this.labelX25.Text = resources.GetString("labelX25.Text");
            this.labelX25.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX25.WordWrap = true;
            // 
            // rbAudioStreamCloud
            // 
            // 
            // 
            // 
            this.rbAudioStreamCloud.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbAudioStreamCloud.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbAudioStreamCloud.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAudioStreamCloud.Location = new System.Drawing.Point(28, 289);
            this.rbAudioStreamCloud.Name = "rbAudioStreamCloud";
            this.rbAudioStreamCloud.Size = new System.Drawing.Size(536, 23);
            this.rbAudioStreamCloud.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbAudioStreamCloud.TabIndex = 24;
            this.rbAudioStreamCloud.Text = "Over the Internet via our Cloud Service (Recommended for occasional / light use)";
            this.rbAudioStreamCloud.CheckedChanged += new System.EventHandler(this.rbAudioStreamDisabled_CheckedChanged);
            // 
            // rbAudioStreamDisabled
            // 
            // 
            // 
            // 
            this.rbAudioStreamDisabled.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbAudioStreamDisabled.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbAudioStreamDisabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAudioStreamDisabled.Location = new System.Drawing.Point(28, 74);
            this.rbAudioStreamDisabled.Name = "rbAudioStreamDisabled";
            this.rbAudioStreamDisabled.Size = new System.Drawing.Size(304, 23);
            this.rbAudioStreamDisabled.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbAudioStreamDisabled.TabIndex = 23;
            this.rbAudioStreamDisabled.Text = "Disabled";
            this.rbAudioStreamDisabled.CheckedChanged += new System.EventHandler(this.rbAudioStreamDisabled_CheckedChanged);
            // 
            // labelX24
            // 
            this.labelX24.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labelX24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX24.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX24.Location = new System.Drawing.Point(48, 132);
            this.labelX24.Name = "labelX24";
            this.labelX24.Size = new System.Drawing.Size(498, 61);
            this.labelX24.TabIndex = 22;
            this.labelX24.Text = resources.GetString("labelX24.Text");
            this.labelX24.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX24.WordWrap = true;
            // 
            // rbAudioStreamWAN
            // 
            // 
            // 
            // 
            this.rbAudioStreamWAN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbAudioStreamWAN.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbAudioStreamWAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAudioStreamWAN.Location = new System.Drawing.Point(28, 103);
            this.rbAudioStreamWAN.Name = "rbAudioStreamWAN";
            this.rbAudioStreamWAN.Size = new System.Drawing.Size(412, 23);
            this.rbAudioStreamWAN.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbAudioStreamWAN.TabIndex = 21;
            this.rbAudioStreamWAN.Text = "Over the Internet (Recommended for Public use)";
            this.rbAudioStreamWAN.CheckedChanged += new System.EventHandler(this.rbAudioStreamDisabled_CheckedChanged);
            // 
            // labelX23
            // 
            this.labelX23.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labelX23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX23.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX23.Location = new System.Drawing.Point(3, 3);
            this.labelX23.Name = "labelX23";
            this.labelX23.Size = new System.Drawing.Size(574, 65);
            this.labelX23.TabIndex = 20;
            this.labelX23.Text = resources.GetString("labelX23.Text");
            this.labelX23.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelX23.WordWrap = true;
            // 
            // superTabItem2
            // 
            this.superTabItem2.AttachedControl = this.superTabControlPanel2;
            this.superTabItem2.GlobalItem = false;
            this.superTabItem2.Name = "superTabItem2";
            this.superTabItem2.Text = "Audio Streaming";
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.labelX21);
            this.superTabControlPanel3.Controls.Add(this.tbDonations);
            this.superTabControlPanel3.Controls.Add(this.tbCharityName);
            this.superTabControlPanel3.Controls.Add(this.labelX12);
            this.superTabControlPanel3.Controls.Add(this.labelX10);
            this.superTabControlPanel3.Controls.Add(this.tbCharityLogo);
            this.superTabControlPanel3.Controls.Add(this.labelX9);
            this.superTabControlPanel3.Controls.Add(this.labelX11);
            this.superTabControlPanel3.Controls.Add(this.tbCharityWebsite);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Size = new System.Drawing.Size(580, 429);
            this.superTabControlPanel3.TabIndex = 0;
            this.superTabControlPanel3.TabItem = this.superTabItem3;
            // 
            // labelX21
            // 
            this.labelX21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labelX21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX21.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX21.Location = new System.Drawing.Point(9, 3);
            this.labelX21.Name = "labelX21";
            this.labelX21.Size = new System.Drawing.Size(559, 76);
            this.labelX21.TabIndex = 17;
            this.labelX21.Text = "If you are collecting for charity, Enter the details here. Users will be able to " +
    "follow any links to donate etc.";
            this.labelX21.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelX21.WordWrap = true;
            // 
            // tbDonations
            // 
            this.tbDonations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.tbDonations.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbDonations.Location = new System.Drawing.Point(191, 173);
            this.tbDonations.MaxLength = 255;
            this.tbDonations.Name = "tbDonations";
            this.tbDonations.PreventEnterBeep = true;
            this.tbDonations.Size = new System.Drawing.Size(199, 14);
            this.tbDonations.TabIndex = 16;
            this.tbDonations.WatermarkText = "(Optional)";
            // 
            // tbCharityName
            // 
            this.tbCharityName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.tbCharityName.Border.Class = "TextBoxBorder";
            this.tbCharityName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbCharityName.Location = new System.Drawing.Point(191, 95);
            this.tbCharityName.MaxLength = 255;
            this.tbCharityName.Name = "tbCharityName";
            this.tbCharityName.PreventEnterBeep = true;
            this.tbCharityName.Size = new System.Drawing.Size(199, 20);
            this.tbCharityName.TabIndex = 10;
            this.tbCharityName.WatermarkText = "(Optional)";
            // 
            // labelX12
            // 
            // 
            // 
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Location = new System.Drawing.Point(66, 170);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(119, 23);
            this.labelX12.TabIndex = 15;
            this.labelX12.Text = "Donations URL :";
            this.labelX12.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX10
            // 
            // 
            // 
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Location = new System.Drawing.Point(90, 92);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(95, 23);
            this.labelX10.TabIndex = 9;
            this.labelX10.Text = "Charity Name :";
            this.labelX10.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // tbCharityLogo
            // 
            this.tbCharityLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.tbCharityLogo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbCharityLogo.Location = new System.Drawing.Point(191, 147);
            this.tbCharityLogo.MaxLength = 255;
            this.tbCharityLogo.Name = "tbCharityLogo";
            this.tbCharityLogo.PreventEnterBeep = true;
            this.tbCharityLogo.Size = new System.Drawing.Size(199, 14);
            this.tbCharityLogo.TabIndex = 14;
            this.tbCharityLogo.WatermarkText = "(Optional)";
            // 
            // labelX9
            // 
            // 
            // 
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Location = new System.Drawing.Point(66, 118);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(119, 23);
            this.labelX9.TabIndex = 11;
            this.labelX9.Text = "Charity Website URL :";
            this.labelX9.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX11
            // 
            // 
            // 
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Location = new System.Drawing.Point(66, 144);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(119, 23);
            this.labelX11.TabIndex = 13;
            this.labelX11.Text = "Charity Logo URL :";
            this.labelX11.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // tbCharityWebsite
            // 
            this.tbCharityWebsite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.tbCharityWebsite.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbCharityWebsite.Location = new System.Drawing.Point(191, 121);
            this.tbCharityWebsite.MaxLength = 255;
            this.tbCharityWebsite.Name = "tbCharityWebsite";
            this.tbCharityWebsite.PreventEnterBeep = true;
            this.tbCharityWebsite.Size = new System.Drawing.Size(199, 14);
            this.tbCharityWebsite.TabIndex = 12;
            this.tbCharityWebsite.WatermarkText = "(Optional)";
            // 
            // superTabItem3
            // 
            this.superTabItem3.AttachedControl = this.superTabControlPanel3;
            this.superTabItem3.GlobalItem = false;
            this.superTabItem3.Name = "superTabItem3";
            this.superTabItem3.Text = "Charity";
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.Controls.Add(this.labelX1);
            this.superTabControlPanel4.Controls.Add(this.labelX19);
            this.superTabControlPanel4.Controls.Add(this.labelX16);
            this.superTabControlPanel4.Controls.Add(this.labelX15);
            this.superTabControlPanel4.Controls.Add(this.dtiFromDate);
            this.superTabControlPanel4.Controls.Add(this.labelX14);
            this.superTabControlPanel4.Controls.Add(this.dtiToDate);
            this.superTabControlPanel4.Controls.Add(this.labelX13);
            this.superTabControlPanel4.Controls.Add(this.dtiFromTime);
            this.superTabControlPanel4.Controls.Add(this.cbSun);
            this.superTabControlPanel4.Controls.Add(this.dtiToTime);
            this.superTabControlPanel4.Controls.Add(this.cbSat);
            this.superTabControlPanel4.Controls.Add(this.cbMon);
            this.superTabControlPanel4.Controls.Add(this.cbFri);
            this.superTabControlPanel4.Controls.Add(this.cbTue);
            this.superTabControlPanel4.Controls.Add(this.cbThu);
            this.superTabControlPanel4.Controls.Add(this.cbWed);
            this.superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel4.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.Size = new System.Drawing.Size(580, 429);
            this.superTabControlPanel4.TabIndex = 0;
            this.superTabControlPanel4.TabItem = this.superTabItem4;
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(24, 195);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(78, 23);
            this.labelX1.TabIndex = 21;
            this.labelX1.Text = "Days :";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX19
            // 
            this.labelX19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX19.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX19.Location = new System.Drawing.Point(9, 3);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(559, 76);
            this.labelX19.TabIndex = 11;
            this.labelX19.Text = "Enter the (advertised) dates and times for your display.\r\nThis information will " +
    "be displayed on the Mobile App when users connect.";
            this.labelX19.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX16
            // 
            // 
            // 
            // 
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX16.Location = new System.Drawing.Point(24, 166);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(78, 23);
            this.labelX16.TabIndex = 20;
            this.labelX16.Text = "Finish Time :";
            this.labelX16.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX15
            // 
            // 
            // 
            // 
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.Location = new System.Drawing.Point(24, 140);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(78, 23);
            this.labelX15.TabIndex = 19;
            this.labelX15.Text = "Start Time :";
            this.labelX15.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // dtiFromDate
            // 
            // 
            // 
            // 
            // 
            // 
            // 
            this.dtiFromDate.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtiFromDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiFromDate.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dtiFromDate.ButtonDropDown.Visible = true;
            this.dtiFromDate.IsPopupCalendarOpen = false;
            this.dtiFromDate.Location = new System.Drawing.Point(108, 88);
            // 
            // 
            // 
            this.dtiFromDate.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dtiFromDate.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.dtiFromDate.MonthCalendar.ClearButtonVisible = true;
            this.dtiFromDate.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtiFromDate.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiFromDate.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtiFromDate.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtiFromDate.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtiFromDate.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtiFromDate.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiFromDate.MonthCalendar.DisplayMonth = new System.DateTime(2019, 10, 1, 0, 0, 0, 0);
            this.dtiFromDate.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            // 
            // 
            // 
            this.dtiFromDate.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtiFromDate.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiFromDate.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtiFromDate.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiFromDate.MonthCalendar.TodayButtonVisible = true;
            this.dtiFromDate.Name = "dtiFromDate";
            this.dtiFromDate.Size = new System.Drawing.Size(103, 20);
            this.dtiFromDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.dtiFromDate, new DevComponents.DotNetBar.SuperTooltipInfo("Display Dates", "", "The dates that your display runs from and to. (i.e. 15th December to 6th January" +
                    ")", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.dtiFromDate.TabIndex = 0;
            // 
            // labelX14
            // 
            // 
            // 
            // 
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.Location = new System.Drawing.Point(24, 114);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(78, 23);
            this.labelX14.TabIndex = 18;
            this.labelX14.Text = "Finish Date :";
            this.labelX14.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // dtiToDate
            // 
            // 
            // 
            // 
            // 
            // 
            // 
            this.dtiToDate.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtiToDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiToDate.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dtiToDate.ButtonDropDown.Visible = true;
            this.dtiToDate.IsPopupCalendarOpen = false;
            this.dtiToDate.Location = new System.Drawing.Point(108, 114);
            // 
            // 
            // 
            this.dtiToDate.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dtiToDate.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.dtiToDate.MonthCalendar.ClearButtonVisible = true;
            this.dtiToDate.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtiToDate.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiToDate.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtiToDate.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtiToDate.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtiToDate.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtiToDate.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiToDate.MonthCalendar.DisplayMonth = new System.DateTime(2019, 10, 1, 0, 0, 0, 0);
            this.dtiToDate.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            // 
            // 
            // 
            this.dtiToDate.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtiToDate.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiToDate.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtiToDate.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiToDate.MonthCalendar.TodayButtonVisible = true;
            this.dtiToDate.Name = "dtiToDate";
            this.dtiToDate.Size = new System.Drawing.Size(103, 20);
            this.dtiToDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.dtiToDate, new DevComponents.DotNetBar.SuperTooltipInfo("Display Dates", "", "The dates that your display runs from and to. (i.e. 15th December to 6th January" +
                    ")", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.dtiToDate.TabIndex = 1;
            // 
            // labelX13
            // 
            // 
            // 
            // 
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.Location = new System.Drawing.Point(24, 85);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(78, 23);
            this.labelX13.TabIndex = 17;
            this.labelX13.Text = "Start Date :";
            this.labelX13.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // dtiFromTime
            // 
            // 
            // 
            // 
            // 
            // 
            // 
            this.dtiFromTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtiFromTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiFromTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dtiFromTime.ButtonDropDown.Visible = true;
            this.dtiFromTime.Format = DevComponents.Editors.eDateTimePickerFormat.Time;
            this.dtiFromTime.IsPopupCalendarOpen = false;
            this.dtiFromTime.Location = new System.Drawing.Point(108, 140);
            // 
            // 
            // 
            this.dtiFromTime.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dtiFromTime.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.dtiFromTime.MonthCalendar.ClearButtonVisible = true;
            this.dtiFromTime.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtiFromTime.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiFromTime.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtiFromTime.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtiFromTime.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtiFromTime.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtiFromTime.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiFromTime.MonthCalendar.DisplayMonth = new System.DateTime(2019, 10, 1, 0, 0, 0, 0);
            this.dtiFromTime.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            // 
            // 
            // 
            this.dtiFromTime.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtiFromTime.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiFromTime.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtiFromTime.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiFromTime.MonthCalendar.TodayButtonVisible = true;
            this.dtiFromTime.MonthCalendar.Visible = false;
            this.dtiFromTime.Name = "dtiFromTime";
            this.dtiFromTime.Size = new System.Drawing.Size(103, 20);
            this.dtiFromTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.dtiFromTime, new DevComponents.DotNetBar.SuperTooltipInfo("Display Times", "", "The times that your display runs (i.e. 5pm to 9pm)", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.dtiFromTime.TabIndex = 2;
            // 
            // cbSun
            // 
            // 
            // 
            // 
            this.cbSun.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbSun.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.cbSun.Location = new System.Drawing.Point(336, 195);
            this.cbSun.Name = "cbSun";
            this.cbSun.Size = new System.Drawing.Size(32, 23);
            this.cbSun.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.cbSun, new DevComponents.DotNetBar.SuperTooltipInfo("Days of the Week", "", "Select the days of the week that your display runs.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.cbSun.TabIndex = 10;
            this.cbSun.Text = "Sun";
            // 
            // dtiToTime
            // 
            // 
            // 
            // 
            // 
            // 
            // 
            this.dtiToTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtiToTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiToTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dtiToTime.ButtonDropDown.Visible = true;
            this.dtiToTime.Format = DevComponents.Editors.eDateTimePickerFormat.Time;
            this.dtiToTime.IsPopupCalendarOpen = false;
            this.dtiToTime.Location = new System.Drawing.Point(108, 166);
            // 
            // 
            // 
            this.dtiToTime.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dtiToTime.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.dtiToTime.MonthCalendar.ClearButtonVisible = true;
            this.dtiToTime.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtiToTime.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiToTime.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtiToTime.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtiToTime.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtiToTime.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtiToTime.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiToTime.MonthCalendar.DisplayMonth = new System.DateTime(2019, 10, 1, 0, 0, 0, 0);
            this.dtiToTime.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            // 
            // 
            // 
            this.dtiToTime.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtiToTime.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiToTime.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtiToTime.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiToTime.MonthCalendar.TodayButtonVisible = true;
            this.dtiToTime.MonthCalendar.Visible = false;
            this.dtiToTime.Name = "dtiToTime";
            this.dtiToTime.Size = new System.Drawing.Size(103, 20);
            this.dtiToTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.dtiToTime, new DevComponents.DotNetBar.SuperTooltipInfo("Display Times", "", "The times that your display runs (i.e. 5pm to 9pm)", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.dtiToTime.TabIndex = 3;
            // 
            // cbSat
            // 
            // 
            // 
            // 
            this.cbSat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbSat.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.cbSat.Location = new System.Drawing.Point(298, 195);
            this.cbSat.Name = "cbSat";
            this.cbSat.Size = new System.Drawing.Size(32, 23);
            this.cbSat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.cbSat, new DevComponents.DotNetBar.SuperTooltipInfo("Days of the Week", "", "Select the days of the week that your display runs.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.cbSat.TabIndex = 9;
            this.cbSat.Text = "Sat";
            // 
            // cbMon
            // 
            // 
            // 
            // 
            this.cbMon.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbMon.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.cbMon.Location = new System.Drawing.Point(108, 195);
            this.cbMon.Name = "cbMon";
            this.cbMon.Size = new System.Drawing.Size(32, 23);
            this.cbMon.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.cbMon, new DevComponents.DotNetBar.SuperTooltipInfo("Days of the Week", "", "Select the days of the week that your display runs.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.cbMon.TabIndex = 4;
            this.cbMon.Text = "Mon";
            // 
            // cbFri
            // 
            // 
            // 
            // 
            this.cbFri.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbFri.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.cbFri.Location = new System.Drawing.Point(260, 195);
            this.cbFri.Name = "cbFri";
            this.cbFri.Size = new System.Drawing.Size(32, 23);
            this.cbFri.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.cbFri, new DevComponents.DotNetBar.SuperTooltipInfo("Days of the Week", "", "Select the days of the week that your display runs.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.cbFri.TabIndex = 8;
            this.cbFri.Text = "Fri";
            // 
            // cbTue
            // 
            // 
            // 
            // 
            this.cbTue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbTue.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.cbTue.Location = new System.Drawing.Point(146, 195);
            this.cbTue.Name = "cbTue";
            this.cbTue.Size = new System.Drawing.Size(32, 23);
            this.cbTue.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.cbTue, new DevComponents.DotNetBar.SuperTooltipInfo("Days of the Week", "", "Select the days of the week that your display runs.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.cbTue.TabIndex = 5;
            this.cbTue.Text = "Tue";
            // 
            // cbThu
            // 
            // 
            // 
            // 
            this.cbThu.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbThu.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.cbThu.Location = new System.Drawing.Point(222, 195);
            this.cbThu.Name = "cbThu";
            this.cbThu.Size = new System.Drawing.Size(32, 23);
            this.cbThu.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.cbThu, new DevComponents.DotNetBar.SuperTooltipInfo("Days of the Week", "", "Select the days of the week that your display runs.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.cbThu.TabIndex = 7;
            this.cbThu.Text = "Thu";
            // 
            // cbWed
            // 
            // 
            // 
            // 
            this.cbWed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbWed.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.cbWed.Location = new System.Drawing.Point(184, 195);
            this.cbWed.Name = "cbWed";
            this.cbWed.Size = new System.Drawing.Size(32, 23);
            this.cbWed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.cbWed, new DevComponents.DotNetBar.SuperTooltipInfo("Days of the Week", "", "Select the days of the week that your display runs.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.cbWed.TabIndex = 6;
            this.cbWed.Text = "Wed";
            // 
            // superTabItem4
            // 
            this.superTabItem4.AttachedControl = this.superTabControlPanel4;
            this.superTabItem4.GlobalItem = false;
            this.superTabItem4.Name = "superTabItem4";
            this.superTabItem4.Text = "Dates / Times";
            // 
            // superTabControlPanel5
            // 
            this.superTabControlPanel5.Controls.Add(this.bnLookup);
            this.superTabControlPanel5.Controls.Add(this.labelX22);
            this.superTabControlPanel5.Controls.Add(this.tbLongitude);
            this.superTabControlPanel5.Controls.Add(this.tbLatitude);
            this.superTabControlPanel5.Controls.Add(this.tbAddress1);
            this.superTabControlPanel5.Controls.Add(this.labelX6);
            this.superTabControlPanel5.Controls.Add(this.labelX3);
            this.superTabControlPanel5.Controls.Add(this.labelX5);
            this.superTabControlPanel5.Controls.Add(this.tbAddress2);
            this.superTabControlPanel5.Controls.Add(this.labelX4);
            this.superTabControlPanel5.Controls.Add(this.tbAddress3);
            this.superTabControlPanel5.Controls.Add(this.tbPostcode);
            this.superTabControlPanel5.Controls.Add(this.tbAddress4);
            this.superTabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel5.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel5.Name = "superTabControlPanel5";
            this.superTabControlPanel5.Size = new System.Drawing.Size(580, 429);
            this.superTabControlPanel5.TabIndex = 0;
            this.superTabControlPanel5.TabItem = this.superTabItem5;
            // 
            // bnLookup
            // 
            this.bnLookup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnLookup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnLookup.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bnLookup.Image = global::ShowPlayer.Properties.Resources.location;
            this.bnLookup.Location = new System.Drawing.Point(397, 214);
            this.bnLookup.Name = "bnLookup";
            this.bnLookup.Size = new System.Drawing.Size(93, 46);
            this.bnLookup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.bnLookup, new DevComponents.DotNetBar.SuperTooltipInfo("Latitude / Longitude Lookup", "", "Uses your postcode to get coordinates. You should check these using a phone or GP" +
                    "S device as they need to be accurate.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.bnLookup.TabIndex = 16;
            this.bnLookup.Text = "Lat/Lon Lookup";
            this.bnLookup.Click += new System.EventHandler(this.bnLookup_Click);
            // 
            // labelX22
            // 
            this.labelX22.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labelX22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX22.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX22.Location = new System.Drawing.Point(9, 3);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(559, 74);
            this.labelX22.TabIndex = 11;
            this.labelX22.Text = "Enter the location of your display. The Lattitude and Longitude are important  a" +
    "s these are used to locate your display from the mobile devices GPS location.";
            this.labelX22.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelX22.WordWrap = true;
            // 
            // tbLongitude
            // 
            this.tbLongitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.tbLongitude.Border.Class = "TextBoxBorder";
            this.tbLongitude.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbLongitude.Location = new System.Drawing.Point(133, 240);
            this.tbLongitude.MaxLength = 255;
            this.tbLongitude.Name = "tbLongitude";
            this.tbLongitude.PreventEnterBeep = true;
            this.tbLongitude.Size = new System.Drawing.Size(260, 20);
            this.superTooltip1.SetSuperTooltip(this.tbLongitude, new DevComponents.DotNetBar.SuperTooltipInfo("Longitude / Latitude", "", resources.GetString("tbLongitude.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.tbLongitude.TabIndex = 15;
            this.tbLongitude.WatermarkText = "(Enter Postcode and press Lookup)";
            // 
            // tbLatitude
            // 
            this.tbLatitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.tbLatitude.Border.Class = "TextBoxBorder";
            this.tbLatitude.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbLatitude.Location = new System.Drawing.Point(133, 214);
            this.tbLatitude.MaxLength = 255;
            this.tbLatitude.Name = "tbLatitude";
            this.tbLatitude.PreventEnterBeep = true;
            this.tbLatitude.Size = new System.Drawing.Size(260, 20);
            this.superTooltip1.SetSuperTooltip(this.tbLatitude, new DevComponents.DotNetBar.SuperTooltipInfo("Longitude / Latitude", "", resources.GetString("tbLatitude.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.tbLatitude.TabIndex = 14;
            this.tbLatitude.WatermarkText = "(Enter Postcode and press Lookup)";
            // 
            // tbAddress1
            // 
            this.tbAddress1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.tbAddress1.Border.Class = "TextBoxBorder";
            this.tbAddress1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbAddress1.Location = new System.Drawing.Point(133, 86);
            this.tbAddress1.MaxLength = 255;
            this.tbAddress1.Name = "tbAddress1";
            this.tbAddress1.PreventEnterBeep = true;
            this.tbAddress1.Size = new System.Drawing.Size(260, 20);
            this.superTooltip1.SetSuperTooltip(this.tbAddress1, new DevComponents.DotNetBar.SuperTooltipInfo("Address", "", "The address and postcode of your display.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.tbAddress1.TabIndex = 6;
            // 
            // labelX6
            // 
            // 
            // 
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(63, 237);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(64, 23);
            this.labelX6.TabIndex = 13;
            this.labelX6.Text = "Longitude :";
            this.labelX6.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(63, 83);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(64, 23);
            this.labelX3.TabIndex = 5;
            this.labelX3.Text = "Address :";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX5
            // 
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(63, 211);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(64, 23);
            this.labelX5.TabIndex = 12;
            this.labelX5.Text = "Latitude :";
            this.labelX5.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // tbAddress2
            // 
            this.tbAddress2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.tbAddress2.Border.Class = "TextBoxBorder";
            this.tbAddress2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbAddress2.Location = new System.Drawing.Point(133, 112);
            this.tbAddress2.MaxLength = 255;
            this.tbAddress2.Name = "tbAddress2";
            this.tbAddress2.PreventEnterBeep = true;
            this.tbAddress2.Size = new System.Drawing.Size(260, 20);
            this.superTooltip1.SetSuperTooltip(this.tbAddress2, new DevComponents.DotNetBar.SuperTooltipInfo("Address", "", "The address and postcode of your display.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.tbAddress2.TabIndex = 7;
            // 
            // labelX4
            // 
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(63, 185);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(64, 23);
            this.labelX4.TabIndex = 11;
            this.labelX4.Text = "Postcode :";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // tbAddress3
            // 
            this.tbAddress3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.tbAddress3.Border.Class = "TextBoxBorder";
            this.tbAddress3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbAddress3.Location = new System.Drawing.Point(133, 138);
            this.tbAddress3.MaxLength = 255;
            this.tbAddress3.Name = "tbAddress3";
            this.tbAddress3.PreventEnterBeep = true;
            this.tbAddress3.Size = new System.Drawing.Size(260, 20);
            this.superTooltip1.SetSuperTooltip(this.tbAddress3, new DevComponents.DotNetBar.SuperTooltipInfo("Address", "", "The address and postcode of your display.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.tbAddress3.TabIndex = 8;
            // 
            // tbPostcode
            // 
            this.tbPostcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.tbPostcode.Border.Class = "TextBoxBorder";
            this.tbPostcode.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbPostcode.Location = new System.Drawing.Point(133, 188);
            this.tbPostcode.MaxLength = 255;
            this.tbPostcode.Name = "tbPostcode";
            this.tbPostcode.PreventEnterBeep = true;
            this.tbPostcode.Size = new System.Drawing.Size(260, 20);
            this.superTooltip1.SetSuperTooltip(this.tbPostcode, new DevComponents.DotNetBar.SuperTooltipInfo("Address", "", "The address and postcode of your display.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.tbPostcode.TabIndex = 10;
            this.tbPostcode.WatermarkText = "(Required)";
            // 
            // tbAddress4
            // 
            this.tbAddress4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.tbAddress4.Border.Class = "TextBoxBorder";
            this.tbAddress4.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbAddress4.Location = new System.Drawing.Point(133, 164);
            this.tbAddress4.MaxLength = 255;
            this.tbAddress4.Name = "tbAddress4";
            this.tbAddress4.PreventEnterBeep = true;
            this.tbAddress4.Size = new System.Drawing.Size(260, 20);
            this.superTooltip1.SetSuperTooltip(this.tbAddress4, new DevComponents.DotNetBar.SuperTooltipInfo("Address", "", "The address and postcode of your display.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.tbAddress4.TabIndex = 9;
            // 
            // superTabItem5
            // 
            this.superTabItem5.AttachedControl = this.superTabControlPanel5;
            this.superTabItem5.GlobalItem = false;
            this.superTabItem5.Name = "superTabItem5";
            this.superTabItem5.Text = "Location";
            // 
            // cbOverwrite
            // 
            this.cbOverwrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.cbOverwrite.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbOverwrite.Location = new System.Drawing.Point(206, 570);
            this.cbOverwrite.Name = "cbOverwrite";
            this.cbOverwrite.Size = new System.Drawing.Size(166, 23);
            this.cbOverwrite.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.cbOverwrite, new DevComponents.DotNetBar.SuperTooltipInfo("Overwrite", "", "If your account already has a different display registered, you will need to e" +
                    "nable this to overwrte your existing registration details.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.cbOverwrite.TabIndex = 4;
            this.cbOverwrite.Text = "Overwrite existing display";
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX1.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.buttonX1.Image = global::ShowPlayer.Properties.Resources.register_delete;
            this.buttonX1.Location = new System.Drawing.Point(12, 554);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(102, 46);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.buttonX1, new DevComponents.DotNetBar.SuperTooltipInfo("Remove Registration", "", "Removes the registration details of your display. Once removed the display will" +
                    " not be visible on the website or mobile app.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.buttonX1.TabIndex = 10;
            this.buttonX1.Text = "Remove Registration";
            // 
            // bnCancel
            // 
            this.bnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Image = global::ShowPlayer.Properties.Resources.cross;
            this.bnCancel.Location = new System.Drawing.Point(373, 554);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(91, 46);
            this.bnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnCancel.TabIndex = 9;
            this.bnCancel.Text = "Cancel";
            // 
            // bnSave
            // 
            this.bnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bnSave.Image = global::ShowPlayer.Properties.Resources.register_check;
            this.bnSave.Location = new System.Drawing.Point(470, 554);
            this.bnSave.Name = "bnSave";
            this.bnSave.Size = new System.Drawing.Size(103, 46);
            this.bnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.bnSave, new DevComponents.DotNetBar.SuperTooltipInfo("Save", "", "Saves details of your display and registers your display. Once registered your" +
                    " display will be accessable via the app and the webiste (if enabled)", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.bnSave.TabIndex = 8;
            this.bnSave.Text = "Save Registration";
            this.bnSave.Click += new System.EventHandler(this.bnSave_Click);
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Gray);
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // RegisterDisplayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(583, 605);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.Name = "RegisterDisplayForm";
            this.Text = "Display Registration Details";
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.gbReviews.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.gbWiFiConfig.ResumeLayout(false);
            this.gbAudioPortConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxAudioClients)).EndInit();
            this.superTabControlPanel3.ResumeLayout(false);
            this.superTabControlPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtiFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiFromTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiToTime)).EndInit();
            this.superTabControlPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX bnCancel;
        private DevComponents.DotNetBar.ButtonX bnSave;
        private DevComponents.DotNetBar.Controls.GroupPanel gbReviews;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbMessages;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbReviews;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbWebsite;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbInteractive;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbSun;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbSat;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbFri;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbThu;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbWed;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbTue;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbMon;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtiToTime;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtiFromTime;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtiToDate;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtiFromDate;
        private DevComponents.DotNetBar.Controls.TextBoxX tbDonations;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.Controls.TextBoxX tbCharityLogo;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.Controls.TextBoxX tbCharityWebsite;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.Controls.TextBoxX tbCharityName;
        private DevComponents.DotNetBar.Controls.TextBoxX tbWebsite;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.TextBoxX tbAbout;
        private DevComponents.DotNetBar.Controls.TextBoxX tbDisplayName;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbOverwrite;
        private DevComponents.DotNetBar.Controls.TextBoxX tbLongitude;
        private DevComponents.DotNetBar.Controls.TextBoxX tbLatitude;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX tbPostcode;
        private DevComponents.DotNetBar.Controls.TextBoxX tbAddress4;
        private DevComponents.DotNetBar.Controls.TextBoxX tbAddress3;
        private DevComponents.DotNetBar.Controls.TextBoxX tbAddress2;
        private DevComponents.DotNetBar.Controls.TextBoxX tbAddress1;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.ButtonX bnLookup;
        private System.Windows.Forms.NumericUpDown nudMaxAudioClients;
        private DevComponents.DotNetBar.LabelX lbMaxConnections;
        private DevComponents.DotNetBar.Controls.TextBoxX tbIPStreamAddress;
        private DevComponents.DotNetBar.LabelX lbAudioIpAddress;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.LabelX lbAudio2;
        private DevComponents.DotNetBar.Controls.TextBoxX tbAudioPort;
        private DevComponents.DotNetBar.LabelX lbAudioPort;
        private DevComponents.DotNetBar.LabelX labelX25;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbAudioStreamCloud;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbAudioStreamDisabled;
        private DevComponents.DotNetBar.LabelX labelX24;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbAudioStreamWAN;
        private DevComponents.DotNetBar.LabelX labelX23;
        private DevComponents.DotNetBar.SuperTabItem superTabItem2;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.SuperTabItem superTabItem3;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.SuperTabItem superTabItem4;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel5;
        private DevComponents.DotNetBar.LabelX labelX22;
        private DevComponents.DotNetBar.SuperTabItem superTabItem5;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
        private DevComponents.DotNetBar.Controls.GroupPanel gbWiFiConfig;
        private DevComponents.DotNetBar.LabelX labelX27;
        private DevComponents.DotNetBar.LabelX labelX26;
        private DevComponents.DotNetBar.Controls.TextBoxX tbWifiPwd;
        private DevComponents.DotNetBar.Controls.TextBoxX tbWifiSSID;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.Controls.GroupPanel gbAudioPortConfig;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbAudioStreamWIFI;
        private DevComponents.DotNetBar.ButtonX bnGetMyIP;
    }
}
