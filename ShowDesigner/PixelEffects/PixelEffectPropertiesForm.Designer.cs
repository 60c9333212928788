namespace LorvoDex.Designer.PixelEffects
{
    partial class PixelEffectPropertiesForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PixelEffectPropertiesForm));
            DevComponents.DotNetBar.SuperTabItem superTabItem4;
            this.stpMask = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.lbCustomMask = new DevComponents.DotNetBar.LabelX();
            this.tbCustomMaskFile = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cbMaskStyle = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label6 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.swLiveOutput = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.pbPreview = new System.Windows.Forms.PictureBox();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.transitionUserControl1 = new LorvoDex.Designer.PixelEffects.TransitionUserControl();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.startTimeDurationControl1 = new LorvoDex.Designer.PixelEffects.StartTimeDurationControl();
            this.stpTimes = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.cbxSuppressEventBuilding = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.nudFps = new DevComponents.Editors.IntegerInput();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.label1 = new System.Windows.Forms.Label();
            this.gbDisplayItems = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.bnClearAll = new DevComponents.DotNetBar.ButtonX();
            this.clbDisplayItems = new System.Windows.Forms.CheckedListBox();
            this.bnAll = new DevComponents.DotNetBar.ButtonX();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.bnDefaultProp = new DevComponents.DotNetBar.ButtonX();
            this.bnProp1 = new DevComponents.DotNetBar.ButtonX();
            this.bnProp2 = new DevComponents.DotNetBar.ButtonX();
            this.pnlProperties = new DevComponents.DotNetBar.PanelEx();
            this.snowing_Control1 = new LorvoDex.Designer.PixelEffects.Snowing_Control();
            this.bnProp3 = new DevComponents.DotNetBar.ButtonX();
            this.superTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.bnTestBeatD = new DevComponents.DotNetBar.ButtonX();
            this.bnTestBeatC = new DevComponents.DotNetBar.ButtonX();
            this.bnTestBeatB = new DevComponents.DotNetBar.ButtonX();
            this.bnTestBeatA = new DevComponents.DotNetBar.ButtonX();
            this.cboMarkerD = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cboMarkerC = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cboMarkerB = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cboMarkerA = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.stiBeats = new DevComponents.DotNetBar.SuperTabItem();
            this.bnOk = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.lblTitle = new DevComponents.DotNetBar.LabelX();
            this.bnPreview = new DevComponents.DotNetBar.ButtonX();
            this.swDisplayMode = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            superTabItem4 = new DevComponents.DotNetBar.SuperTabItem();
            this.stpMask.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFps)).BeginInit();
            this.gbDisplayItems.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.pnlProperties.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // superTabItem4
            // 
            superTabItem4.AttachedControl = this.stpMask;
            superTabItem4.GlobalItem = false;
            superTabItem4.Name = "stiMask";
            superTabItem4.Text = "Mask";
            // 
            // stpMask
            // 
            this.stpMask.Controls.Add(this.lbCustomMask);
            this.stpMask.Controls.Add(this.tbCustomMaskFile);
            this.stpMask.Controls.Add(this.cbMaskStyle);
            this.stpMask.Controls.Add(this.label6);
            this.stpMask.Controls.Add(this.labelX3);
            this.stpMask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stpMask.Location = new System.Drawing.Point(0, 25);
            this.stpMask.Name = "stpMask";
            this.stpMask.Size = new System.Drawing.Size(309, 471);
            this.stpMask.TabIndex = 0;
            this.stpMask.TabItem = superTabItem4;
            // 
            // lbCustomMask
            // 
            this.lbCustomMask.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbCustomMask.Location = new System.Drawing.Point(-3, 159);
            this.lbCustomMask.Name = "lbCustomMask";
            this.lbCustomMask.Size = new System.Drawing.Size(86, 19);
            this.lbCustomMask.TabIndex = 28;
            this.lbCustomMask.Text = "Custom Mask :";
            this.lbCustomMask.TextAlignment = System.Drawing.StringAlignment.Far;
            this.lbCustomMask.Visible = false;
            this.lbCustomMask.WordWrap = true;
            // 
            // tbCustomMaskFile
            // 
            // 
            // 
            // 
            this.tbCustomMaskFile.Border.Class = "TextBoxBorder";
            this.tbCustomMaskFile.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbCustomMaskFile.ButtonCustom.Text = "...";
            this.tbCustomMaskFile.ButtonCustom.Visible = true;
            this.tbCustomMaskFile.Location = new System.Drawing.Point(87, 160);
            this.tbCustomMaskFile.Name = "tbCustomMaskFile";
            this.tbCustomMaskFile.PreventEnterBeep = true;
            this.tbCustomMaskFile.Size = new System.Drawing.Size(213, 20);
            this.tbCustomMaskFile.TabIndex = 27;
            this.tbCustomMaskFile.Visible = false;
            this.tbCustomMaskFile.ButtonCustomClick += new System.EventHandler(this.tbCustomMaskFile_ButtonCustomClick);
            // 
            // cbMaskStyle
            // 
            this.cbMaskStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbMaskStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMaskStyle.FormattingEnabled = true;
            this.cbMaskStyle.ItemHeight = 15;
            this.cbMaskStyle.Location = new System.Drawing.Point(87, 136);
            this.cbMaskStyle.Name = "cbMaskStyle";
            this.cbMaskStyle.Size = new System.Drawing.Size(213, 21);
            this.cbMaskStyle.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbMaskStyle.TabIndex = 24;
            this.cbMaskStyle.SelectedIndexChanged += new System.EventHandler(this.cbMaskStyle_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label6.Location = new System.Drawing.Point(49, 138);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 15);
            this.label6.TabIndex = 23;
            this.label6.Text = "Style :";
            this.label6.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(7, 20);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(293, 98);
            this.labelX3.TabIndex = 5;
            this.labelX3.Text = "A mask can be applied to limit the area to which the effect is applied. If defini" +
    "ng a custom mask it should be .gif file that is transparent with black areas de" +
    "noting the areas to be masked out.";
            this.labelX3.WordWrap = true;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.swLiveOutput);
            this.panelEx1.Controls.Add(this.pbPreview);
            this.panelEx1.Controls.Add(this.pbIcon);
            this.panelEx1.Controls.Add(this.superTabControl1);
            this.panelEx1.Controls.Add(this.bnOk);
            this.panelEx1.Controls.Add(this.buttonX2);
            this.panelEx1.Controls.Add(this.lblTitle);
            this.panelEx1.Controls.Add(this.bnPreview);
            this.panelEx1.Controls.Add(this.swDisplayMode);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(730, 594);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 4;
            // 
            // swLiveOutput
            // 
            this.swLiveOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.swLiveOutput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.swLiveOutput.Location = new System.Drawing.Point(448, 554);
            this.swLiveOutput.Name = "swLiveOutput";
            this.swLiveOutput.OffBackColor = System.Drawing.Color.Black;
            this.swLiveOutput.OffText = "Off";
            this.swLiveOutput.OffTextColor = System.Drawing.Color.Red;
            this.swLiveOutput.OnBackColor = System.Drawing.Color.Black;
            this.swLiveOutput.OnText = "On";
            this.swLiveOutput.OnTextColor = System.Drawing.Color.Lime;
            this.swLiveOutput.Size = new System.Drawing.Size(78, 30);
            this.swLiveOutput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.swLiveOutput, new DevComponents.DotNetBar.SuperTooltipInfo("Live Output To Pixels", "", "If you have your controllers connected you can see the output on your pixels as w" +
            "ell as the preview window", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.swLiveOutput.TabIndex = 21;
            this.swLiveOutput.ValueChanged += new System.EventHandler(this.swLiveOutput_ValueChanged);
            // 
            // pbPreview
            // 
            this.pbPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPreview.BackColor = System.Drawing.Color.Black;
            this.pbPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbPreview.Location = new System.Drawing.Point(318, 48);
            this.pbPreview.Name = "pbPreview";
            this.pbPreview.Size = new System.Drawing.Size(400, 495);
            this.pbPreview.TabIndex = 20;
            this.pbPreview.TabStop = false;
            this.pbPreview.Resize += new System.EventHandler(this.pbPreview_Resize);
            // 
            // pbIcon
            // 
            this.pbIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbIcon.Location = new System.Drawing.Point(4, 4);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(50, 37);
            this.pbIcon.TabIndex = 17;
            this.pbIcon.TabStop = false;
            // 
            // superTabControl1
            // 
            this.superTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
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
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Controls.Add(this.superTabControlPanel3);
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Controls.Add(this.superTabControlPanel4);
            this.superTabControl1.Controls.Add(this.stpMask);
            this.superTabControl1.Location = new System.Drawing.Point(3, 47);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(309, 496);
            this.superTabControl1.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.superTabControl1.TabIndex = 16;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.stpTimes,
            this.superTabItem2,
            superTabItem4,
            this.superTabItem1,
            this.stiBeats});
            this.superTabControl1.Text = "superTabControl1";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.CanvasColor = System.Drawing.Color.Transparent;
            this.superTabControlPanel1.Controls.Add(this.panelEx2);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(309, 471);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.stpTimes;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.groupPanel2);
            this.panelEx2.Controls.Add(this.groupPanel1);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(309, 471);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 0;
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.transitionUserControl1);
            this.groupPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel2.Location = new System.Drawing.Point(26, 151);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(252, 288);
            // 
            // 
            // 
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 1;
            this.groupPanel2.Text = "Transitions";
            // 
            // transitionUserControl1
            // 
            this.transitionUserControl1.Location = new System.Drawing.Point(15, 3);
            this.transitionUserControl1.Name = "transitionUserControl1";
            this.transitionUserControl1.Size = new System.Drawing.Size(195, 261);
            this.transitionUserControl1.TabIndex = 0;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.startTimeDurationControl1);
            this.groupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel1.Location = new System.Drawing.Point(26, 17);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(252, 128);
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "Time";
            // 
            // startTimeDurationControl1
            // 
            this.startTimeDurationControl1.BackColor = System.Drawing.Color.Transparent;
            this.startTimeDurationControl1.Location = new System.Drawing.Point(13, 3);
            this.startTimeDurationControl1.Name = "startTimeDurationControl1";
            this.startTimeDurationControl1.Size = new System.Drawing.Size(175, 94);
            this.startTimeDurationControl1.TabIndex = 0;
            // 
            // stpTimes
            // 
            this.stpTimes.AttachedControl = this.superTabControlPanel1;
            this.stpTimes.GlobalItem = false;
            this.stpTimes.Name = "stpTimes";
            this.stpTimes.Text = "Time";
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.cbxSuppressEventBuilding);
            this.superTabControlPanel3.Controls.Add(this.labelX2);
            this.superTabControlPanel3.Controls.Add(this.nudFps);
            this.superTabControlPanel3.Controls.Add(this.labelX1);
            this.superTabControlPanel3.Controls.Add(this.label1);
            this.superTabControlPanel3.Controls.Add(this.gbDisplayItems);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Size = new System.Drawing.Size(309, 471);
            this.superTabControlPanel3.TabIndex = 0;
            this.superTabControlPanel3.TabItem = this.superTabItem1;
            // 
            // cbxSuppressEventBuilding
            // 
            // 
            // 
            // 
            this.cbxSuppressEventBuilding.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbxSuppressEventBuilding.Location = new System.Drawing.Point(39, 378);
            this.cbxSuppressEventBuilding.Name = "cbxSuppressEventBuilding";
            this.cbxSuppressEventBuilding.Size = new System.Drawing.Size(226, 23);
            this.cbxSuppressEventBuilding.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.cbxSuppressEventBuilding, new DevComponents.DotNetBar.SuperTooltipInfo("Suppress Event Building", "", resources.GetString("cbxSuppressEventBuilding.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.cbxSuppressEventBuilding.TabIndex = 8;
            this.cbxSuppressEventBuilding.Text = "Supress Event Building";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(39, 348);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(134, 23);
            this.labelX2.TabIndex = 7;
            this.labelX2.Text = "Frames Per Second (fps) :";
            // 
            // nudFps
            // 
            // 
            // 
            // 
            this.nudFps.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudFps.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudFps.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.nudFps.Location = new System.Drawing.Point(179, 351);
            this.nudFps.MaxValue = 30;
            this.nudFps.MinValue = 1;
            this.nudFps.Name = "nudFps";
            this.nudFps.ShowUpDown = true;
            this.nudFps.Size = new System.Drawing.Size(45, 20);
            this.nudFps.TabIndex = 6;
            this.nudFps.Value = 20;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(13, 10);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(293, 81);
            this.labelX1.TabIndex = 4;
            this.labelX1.Text = resources.GetString("labelX1.Text");
            this.labelX1.WordWrap = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 3;
            // 
            // gbDisplayItems
            // 
            this.gbDisplayItems.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbDisplayItems.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbDisplayItems.Controls.Add(this.bnClearAll);
            this.gbDisplayItems.Controls.Add(this.clbDisplayItems);
            this.gbDisplayItems.Controls.Add(this.bnAll);
            this.gbDisplayItems.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbDisplayItems.Location = new System.Drawing.Point(39, 97);
            this.gbDisplayItems.Name = "gbDisplayItems";
            this.gbDisplayItems.Size = new System.Drawing.Size(226, 245);
            // 
            // 
            // 
            this.gbDisplayItems.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gbDisplayItems.Style.BackColorGradientAngle = 90;
            this.gbDisplayItems.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gbDisplayItems.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDisplayItems.Style.BorderBottomWidth = 1;
            this.gbDisplayItems.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbDisplayItems.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDisplayItems.Style.BorderLeftWidth = 1;
            this.gbDisplayItems.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDisplayItems.Style.BorderRightWidth = 1;
            this.gbDisplayItems.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDisplayItems.Style.BorderTopWidth = 1;
            this.gbDisplayItems.Style.CornerDiameter = 4;
            this.gbDisplayItems.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbDisplayItems.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gbDisplayItems.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbDisplayItems.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gbDisplayItems.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gbDisplayItems.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbDisplayItems.TabIndex = 2;
            this.gbDisplayItems.Text = "Additional Pixel Items";
            // 
            // bnClearAll
            // 
            this.bnClearAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnClearAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnClearAll.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnClearAll.Location = new System.Drawing.Point(161, -101);
            this.bnClearAll.Margin = new System.Windows.Forms.Padding(2);
            this.bnClearAll.Name = "bnClearAll";
            this.bnClearAll.Size = new System.Drawing.Size(56, 23);
            this.bnClearAll.TabIndex = 4;
            this.bnClearAll.Text = "Clear All";
            this.bnClearAll.Click += new System.EventHandler(this.bnClearAll_Click);
            // 
            // clbDisplayItems
            // 
            this.clbDisplayItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbDisplayItems.FormattingEnabled = true;
            this.clbDisplayItems.Location = new System.Drawing.Point(0, 0);
            this.clbDisplayItems.Name = "clbDisplayItems";
            this.clbDisplayItems.Size = new System.Drawing.Size(220, 224);
            this.clbDisplayItems.TabIndex = 0;
            // 
            // bnAll
            // 
            this.bnAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnAll.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnAll.Location = new System.Drawing.Point(2, -101);
            this.bnAll.Margin = new System.Windows.Forms.Padding(2);
            this.bnAll.Name = "bnAll";
            this.bnAll.Size = new System.Drawing.Size(56, 23);
            this.bnAll.TabIndex = 3;
            this.bnAll.Text = "Select All";
            this.bnAll.Click += new System.EventHandler(this.bnSelectAll_Click);
            // 
            // superTabItem1
            // 
            this.superTabItem1.AttachedControl = this.superTabControlPanel3;
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            this.superTabItem1.Text = "Advanced";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.panelEx3);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(309, 471);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.superTabItem2;
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.bnDefaultProp);
            this.panelEx3.Controls.Add(this.bnProp1);
            this.panelEx3.Controls.Add(this.bnProp2);
            this.panelEx3.Controls.Add(this.pnlProperties);
            this.panelEx3.Controls.Add(this.bnProp3);
            this.panelEx3.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(309, 471);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 15;
            this.panelEx3.Text = "panelEx3";
            // 
            // bnDefaultProp
            // 
            this.bnDefaultProp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnDefaultProp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnDefaultProp.Checked = true;
            this.bnDefaultProp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnDefaultProp.Location = new System.Drawing.Point(27, 436);
            this.bnDefaultProp.Name = "bnDefaultProp";
            this.bnDefaultProp.Size = new System.Drawing.Size(55, 32);
            this.bnDefaultProp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnDefaultProp.TabIndex = 11;
            this.bnDefaultProp.Text = "Default";
            this.bnDefaultProp.Click += new System.EventHandler(this.bnPropertySettings_Click);
            // 
            // bnProp1
            // 
            this.bnProp1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnProp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnProp1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnProp1.Enabled = false;
            this.bnProp1.Location = new System.Drawing.Point(88, 436);
            this.bnProp1.Name = "bnProp1";
            this.bnProp1.Size = new System.Drawing.Size(55, 32);
            this.bnProp1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnProp1.TabIndex = 12;
            this.bnProp1.Text = "Properties 1";
            this.bnProp1.Click += new System.EventHandler(this.bnPropertySettings_Click);
            // 
            // bnProp2
            // 
            this.bnProp2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnProp2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnProp2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnProp2.Enabled = false;
            this.bnProp2.Location = new System.Drawing.Point(149, 436);
            this.bnProp2.Name = "bnProp2";
            this.bnProp2.Size = new System.Drawing.Size(55, 32);
            this.bnProp2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnProp2.TabIndex = 13;
            this.bnProp2.Text = "Properties 2";
            this.bnProp2.Click += new System.EventHandler(this.bnPropertySettings_Click);
            // 
            // pnlProperties
            // 
            this.pnlProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlProperties.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlProperties.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlProperties.Controls.Add(this.snowing_Control1);
            this.pnlProperties.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnlProperties.Location = new System.Drawing.Point(1, 3);
            this.pnlProperties.Name = "pnlProperties";
            this.pnlProperties.Size = new System.Drawing.Size(308, 427);
            this.pnlProperties.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlProperties.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlProperties.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlProperties.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlProperties.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlProperties.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlProperties.Style.GradientAngle = 90;
            this.pnlProperties.TabIndex = 0;
            this.pnlProperties.Text = "panelEx3";
            // 
            // snowing_Control1
            // 
            this.snowing_Control1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.snowing_Control1.Location = new System.Drawing.Point(0, 0);
            this.snowing_Control1.Name = "snowing_Control1";
            this.snowing_Control1.Size = new System.Drawing.Size(308, 427);
            this.snowing_Control1.TabIndex = 0;
            // 
            // bnProp3
            // 
            this.bnProp3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnProp3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnProp3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnProp3.Enabled = false;
            this.bnProp3.Location = new System.Drawing.Point(210, 436);
            this.bnProp3.Name = "bnProp3";
            this.bnProp3.Size = new System.Drawing.Size(55, 32);
            this.bnProp3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnProp3.TabIndex = 14;
            this.bnProp3.Text = "Properties 3";
            this.bnProp3.Click += new System.EventHandler(this.bnPropertySettings_Click);
            // 
            // superTabItem2
            // 
            this.superTabItem2.AttachedControl = this.superTabControlPanel2;
            this.superTabItem2.GlobalItem = false;
            this.superTabItem2.Name = "superTabItem2";
            this.superTabItem2.Text = "Properties";
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.Controls.Add(this.bnTestBeatD);
            this.superTabControlPanel4.Controls.Add(this.bnTestBeatC);
            this.superTabControlPanel4.Controls.Add(this.bnTestBeatB);
            this.superTabControlPanel4.Controls.Add(this.bnTestBeatA);
            this.superTabControlPanel4.Controls.Add(this.cboMarkerD);
            this.superTabControlPanel4.Controls.Add(this.cboMarkerC);
            this.superTabControlPanel4.Controls.Add(this.cboMarkerB);
            this.superTabControlPanel4.Controls.Add(this.cboMarkerA);
            this.superTabControlPanel4.Controls.Add(this.labelX8);
            this.superTabControlPanel4.Controls.Add(this.labelX7);
            this.superTabControlPanel4.Controls.Add(this.labelX6);
            this.superTabControlPanel4.Controls.Add(this.labelX5);
            this.superTabControlPanel4.Controls.Add(this.labelX4);
            this.superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel4.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.Size = new System.Drawing.Size(309, 471);
            this.superTabControlPanel4.TabIndex = 0;
            this.superTabControlPanel4.TabItem = this.stiBeats;
            // 
            // bnTestBeatD
            // 
            this.bnTestBeatD.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnTestBeatD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnTestBeatD.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnTestBeatD.Location = new System.Drawing.Point(157, 436);
            this.bnTestBeatD.Name = "bnTestBeatD";
            this.bnTestBeatD.Size = new System.Drawing.Size(44, 32);
            this.bnTestBeatD.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnTestBeatD.TabIndex = 17;
            this.bnTestBeatD.Text = "Test Beat D";
            this.bnTestBeatD.Click += new System.EventHandler(this.bnTestBeatA_Click);
            // 
            // bnTestBeatC
            // 
            this.bnTestBeatC.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnTestBeatC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnTestBeatC.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnTestBeatC.Location = new System.Drawing.Point(107, 436);
            this.bnTestBeatC.Name = "bnTestBeatC";
            this.bnTestBeatC.Size = new System.Drawing.Size(44, 32);
            this.bnTestBeatC.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnTestBeatC.TabIndex = 16;
            this.bnTestBeatC.Text = "Test Beat C";
            this.bnTestBeatC.Click += new System.EventHandler(this.bnTestBeatA_Click);
            // 
            // bnTestBeatB
            // 
            this.bnTestBeatB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnTestBeatB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnTestBeatB.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnTestBeatB.Location = new System.Drawing.Point(57, 436);
            this.bnTestBeatB.Name = "bnTestBeatB";
            this.bnTestBeatB.Size = new System.Drawing.Size(44, 32);
            this.bnTestBeatB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnTestBeatB.TabIndex = 15;
            this.bnTestBeatB.Text = "Test Beat B";
            this.bnTestBeatB.Click += new System.EventHandler(this.bnTestBeatA_Click);
            // 
            // bnTestBeatA
            // 
            this.bnTestBeatA.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnTestBeatA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnTestBeatA.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnTestBeatA.Location = new System.Drawing.Point(7, 436);
            this.bnTestBeatA.Name = "bnTestBeatA";
            this.bnTestBeatA.Size = new System.Drawing.Size(44, 32);
            this.bnTestBeatA.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnTestBeatA.TabIndex = 14;
            this.bnTestBeatA.Text = "Test Beat A";
            this.bnTestBeatA.Click += new System.EventHandler(this.bnTestBeatA_Click);
            // 
            // cboMarkerD
            // 
            this.cboMarkerD.DisplayMember = "Text";
            this.cboMarkerD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboMarkerD.FormattingEnabled = true;
            this.cboMarkerD.ItemHeight = 14;
            this.cboMarkerD.Location = new System.Drawing.Point(94, 332);
            this.cboMarkerD.Name = "cboMarkerD";
            this.cboMarkerD.Size = new System.Drawing.Size(193, 20);
            this.cboMarkerD.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cboMarkerD.TabIndex = 13;
            this.cboMarkerD.SelectedIndexChanged += new System.EventHandler(this.cboMarker_SelectedIndexChanged);
            // 
            // cboMarkerC
            // 
            this.cboMarkerC.DisplayMember = "Text";
            this.cboMarkerC.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboMarkerC.FormattingEnabled = true;
            this.cboMarkerC.ItemHeight = 14;
            this.cboMarkerC.Location = new System.Drawing.Point(94, 269);
            this.cboMarkerC.Name = "cboMarkerC";
            this.cboMarkerC.Size = new System.Drawing.Size(193, 20);
            this.cboMarkerC.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cboMarkerC.TabIndex = 12;
            this.cboMarkerC.SelectedIndexChanged += new System.EventHandler(this.cboMarker_SelectedIndexChanged);
            // 
            // cboMarkerB
            // 
            this.cboMarkerB.DisplayMember = "Text";
            this.cboMarkerB.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboMarkerB.FormattingEnabled = true;
            this.cboMarkerB.ItemHeight = 14;
            this.cboMarkerB.Location = new System.Drawing.Point(94, 211);
            this.cboMarkerB.Name = "cboMarkerB";
            this.cboMarkerB.Size = new System.Drawing.Size(193, 20);
            this.cboMarkerB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cboMarkerB.TabIndex = 11;
            this.cboMarkerB.SelectedIndexChanged += new System.EventHandler(this.cboMarker_SelectedIndexChanged);
            // 
            // cboMarkerA
            // 
            this.cboMarkerA.DisplayMember = "Text";
            this.cboMarkerA.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboMarkerA.FormattingEnabled = true;
            this.cboMarkerA.ItemHeight = 14;
            this.cboMarkerA.Location = new System.Drawing.Point(94, 157);
            this.cboMarkerA.Name = "cboMarkerA";
            this.cboMarkerA.Size = new System.Drawing.Size(193, 20);
            this.cboMarkerA.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cboMarkerA.TabIndex = 10;
            this.cboMarkerA.SelectedIndexChanged += new System.EventHandler(this.cboMarker_SelectedIndexChanged);
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(9, 329);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(75, 23);
            this.labelX8.TabIndex = 9;
            this.labelX8.Text = "Beat Marker D";
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(9, 266);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(75, 23);
            this.labelX7.TabIndex = 8;
            this.labelX7.Text = "Beat Marker C";
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(9, 211);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(75, 23);
            this.labelX6.TabIndex = 7;
            this.labelX6.Text = "Beat Marker B";
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(12, 156);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(75, 23);
            this.labelX5.TabIndex = 6;
            this.labelX5.Text = "Beat Marker A";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(7, 4);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(293, 132);
            this.labelX4.TabIndex = 5;
            this.labelX4.Text = resources.GetString("labelX4.Text");
            this.labelX4.WordWrap = true;
            // 
            // stiBeats
            // 
            this.stiBeats.AttachedControl = this.superTabControlPanel4;
            this.stiBeats.GlobalItem = false;
            this.stiBeats.Name = "stiBeats";
            this.stiBeats.Text = "Beats";
            // 
            // bnOk
            // 
            this.bnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnOk.Location = new System.Drawing.Point(568, 552);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(75, 32);
            this.bnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnOk.TabIndex = 9;
            this.bnOk.Text = "OK";
            this.bnOk.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX2.Location = new System.Drawing.Point(649, 552);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(75, 32);
            this.buttonX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX2.TabIndex = 8;
            this.buttonX2.Text = "Cancel";
            // 
            // lblTitle
            // 
            this.lblTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(60, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(664, 38);
            this.lblTitle.TabIndex = 7;
            this.lblTitle.Text = "Snowing ";
            // 
            // bnPreview
            // 
            this.bnPreview.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnPreview.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnPreview.Location = new System.Drawing.Point(10, 552);
            this.bnPreview.Name = "bnPreview";
            this.bnPreview.Size = new System.Drawing.Size(75, 32);
            this.bnPreview.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnPreview.TabIndex = 6;
            this.bnPreview.Text = "Preview";
            this.bnPreview.Click += new System.EventHandler(this.bnPreview_Click);
            // 
            // swDisplayMode
            // 
            this.swDisplayMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.swDisplayMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.swDisplayMode.Location = new System.Drawing.Point(318, 552);
            this.swDisplayMode.Name = "swDisplayMode";
            this.swDisplayMode.OffBackColor = System.Drawing.Color.Black;
            this.swDisplayMode.OffText = "Screen";
            this.swDisplayMode.OffTextColor = System.Drawing.Color.Yellow;
            this.swDisplayMode.OnBackColor = System.Drawing.Color.Black;
            this.swDisplayMode.OnText = "Pixels";
            this.swDisplayMode.OnTextColor = System.Drawing.Color.Yellow;
            this.swDisplayMode.Size = new System.Drawing.Size(75, 32);
            this.swDisplayMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.swDisplayMode.TabIndex = 5;
            this.swDisplayMode.ValueChanged += new System.EventHandler(this.switchButton1_ValueChanged);
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon);
            this.superTooltip1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            // 
            // PixelEffectPropertiesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(730, 594);
            this.Controls.Add(this.panelEx1);
            this.MinimumSize = new System.Drawing.Size(746, 575);
            this.Name = "PixelEffectPropertiesForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pixel Effect Properties";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PixelEffectPropertiesForm_FormClosing);
            this.stpMask.ResumeLayout(false);
            this.stpMask.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.superTabControlPanel3.ResumeLayout(false);
            this.superTabControlPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFps)).EndInit();
            this.gbDisplayItems.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.pnlProperties.ResumeLayout(false);
            this.superTabControlPanel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX bnOk;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.LabelX lblTitle;
        private DevComponents.DotNetBar.ButtonX bnPreview;
        private DevComponents.DotNetBar.Controls.SwitchButton swDisplayMode;
        private Snowing_Control snowing_Control1;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.PanelEx pnlProperties;
        private DevComponents.DotNetBar.SuperTabItem superTabItem2;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private StartTimeDurationControl startTimeDurationControl1;
        private DevComponents.DotNetBar.SuperTabItem stpTimes;
        private TransitionUserControl transitionUserControl1;
        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.PictureBox pbPreview;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.GroupPanel gbDisplayItems;
        private DevComponents.DotNetBar.ButtonX bnClearAll;
        private System.Windows.Forms.CheckedListBox clbDisplayItems;
        private DevComponents.DotNetBar.ButtonX bnAll;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.Editors.IntegerInput nudFps;
        private DevComponents.DotNetBar.SuperTabControlPanel stpMask;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX lbCustomMask;
        private DevComponents.DotNetBar.Controls.TextBoxX tbCustomMaskFile;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbMaskStyle;
        private DevComponents.DotNetBar.LabelX label6;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxSuppressEventBuilding;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.SuperTabItem stiBeats;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboMarkerD;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboMarkerC;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboMarkerB;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboMarkerA;
        private DevComponents.DotNetBar.ButtonX bnProp3;
        private DevComponents.DotNetBar.ButtonX bnProp2;
        private DevComponents.DotNetBar.ButtonX bnProp1;
        private DevComponents.DotNetBar.ButtonX bnDefaultProp;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.ButtonX bnTestBeatD;
        private DevComponents.DotNetBar.ButtonX bnTestBeatC;
        private DevComponents.DotNetBar.ButtonX bnTestBeatB;
        private DevComponents.DotNetBar.ButtonX bnTestBeatA;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevComponents.DotNetBar.Controls.SwitchButton swLiveOutput;
    }
}
