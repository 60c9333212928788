namespace LorvoDex.DeviceManager.Controls
{
    partial class ChannelControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevComponents.Instrumentation.GradientFillColor gradientFillColor1 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.GradientFillColor gradientFillColor2 = new DevComponents.Instrumentation.GradientFillColor();
            DevComponents.Instrumentation.GaugeLinearScale gaugeLinearScale1 = new DevComponents.Instrumentation.GaugeLinearScale();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelControl));
            DevComponents.Instrumentation.GaugePointer gaugePointer1 = new DevComponents.Instrumentation.GaugePointer();
            DevComponents.Instrumentation.GaugeSection gaugeSection1 = new DevComponents.Instrumentation.GaugeSection();
            this.gbTest = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.bnStartTest = new DevComponents.DotNetBar.ButtonX();
            this.gbChannels = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.bnCheckAll = new DevComponents.DotNetBar.ButtonX();
            this.flbCheckboxContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.bnClearAll = new DevComponents.DotNetBar.ButtonX();
            this.gbFade = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.bnFadeUp = new DevComponents.DotNetBar.ButtonX();
            this.bnFadeDown = new DevComponents.DotNetBar.ButtonX();
            this.cbFadeEffect = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.nFadeSecs = new System.Windows.Forms.NumericUpDown();
            this.label3 = new DevComponents.DotNetBar.LabelX();
            this.gbBrightness = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lbBrightness = new DevComponents.DotNetBar.LabelX();
            this.gaugeControl1 = new DevComponents.Instrumentation.GaugeControl();
            this.bnOff = new DevComponents.DotNetBar.ButtonX();
            this.bnOn = new DevComponents.DotNetBar.ButtonX();
            this.gbEffect = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rbTwinkle = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbSparkle = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbFlicker = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.bnEffect = new DevComponents.DotNetBar.ButtonX();
            this.label7 = new DevComponents.DotNetBar.LabelX();
            this.nEffectSpeed = new System.Windows.Forms.NumericUpDown();
            this.lbGreen = new DevComponents.DotNetBar.LabelX();
            this.lbBlue = new DevComponents.DotNetBar.LabelX();
            this.nRGBChannel = new System.Windows.Forms.NumericUpDown();
            this.lbRedTitle = new DevComponents.DotNetBar.LabelX();
            this.lbRed = new DevComponents.DotNetBar.LabelX();
            this.lbGreenTitle = new DevComponents.DotNetBar.LabelX();
            this.lbBlueTitle = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.nOutputPort = new System.Windows.Forms.NumericUpDown();
            this.tbRed = new System.Windows.Forms.TrackBar();
            this.tbGreen = new System.Windows.Forms.TrackBar();
            this.tbBlue = new System.Windows.Forms.TrackBar();
            this.gpRGB = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.gbTest.SuspendLayout();
            this.gbChannels.SuspendLayout();
            this.gbFade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nFadeSecs)).BeginInit();
            this.gbBrightness.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeControl1)).BeginInit();
            this.gbEffect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nEffectSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRGBChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nOutputPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBlue)).BeginInit();
            this.gpRGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbTest
            // 
            this.gbTest.BackColor = System.Drawing.Color.Transparent;
            this.gbTest.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbTest.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbTest.Controls.Add(this.bnStartTest);
            this.gbTest.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbTest.Location = new System.Drawing.Point(3, 348);
            this.gbTest.Name = "gbTest";
            this.gbTest.Size = new System.Drawing.Size(196, 80);
            this.gbTest.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gbTest.Style.BackColorGradientAngle = 90;
            this.gbTest.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gbTest.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbTest.Style.BorderBottomWidth = 1;
            this.gbTest.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbTest.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbTest.Style.BorderLeftWidth = 1;
            this.gbTest.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbTest.Style.BorderRightWidth = 1;
            this.gbTest.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbTest.Style.BorderTopWidth = 1;
            this.gbTest.Style.CornerDiameter = 4;
            this.gbTest.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbTest.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gbTest.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbTest.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbTest.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbTest.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbTest.TabIndex = 106;
            this.gbTest.Text = "Test Sequence";
            // 
            // bnStartTest
            // 
            this.bnStartTest.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnStartTest.Location = new System.Drawing.Point(60, 13);
            this.bnStartTest.Margin = new System.Windows.Forms.Padding(2);
            this.bnStartTest.Name = "bnStartTest";
            this.bnStartTest.Size = new System.Drawing.Size(56, 23);
            this.bnStartTest.TabIndex = 59;
            this.bnStartTest.Text = "Start Test";
            this.bnStartTest.Click += new System.EventHandler(this.bnStartTest_Click);
            // 
            // gbChannels
            // 
            this.gbChannels.BackColor = System.Drawing.Color.Transparent;
            this.gbChannels.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbChannels.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbChannels.Controls.Add(this.labelX11);
            this.gbChannels.Controls.Add(this.bnCheckAll);
            this.gbChannels.Controls.Add(this.flbCheckboxContainer);
            this.gbChannels.Controls.Add(this.bnClearAll);
            this.gbChannels.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbChannels.Location = new System.Drawing.Point(3, 3);
            this.gbChannels.Name = "gbChannels";
            this.gbChannels.Size = new System.Drawing.Size(196, 236);
            this.gbChannels.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gbChannels.Style.BackColorGradientAngle = 90;
            this.gbChannels.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gbChannels.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbChannels.Style.BorderBottomWidth = 1;
            this.gbChannels.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbChannels.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbChannels.Style.BorderLeftWidth = 1;
            this.gbChannels.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbChannels.Style.BorderRightWidth = 1;
            this.gbChannels.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbChannels.Style.BorderTopWidth = 1;
            this.gbChannels.Style.CornerDiameter = 4;
            this.gbChannels.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbChannels.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gbChannels.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbChannels.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbChannels.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbChannels.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbChannels.TabIndex = 103;
            this.gbChannels.Text = "Channel Selection";
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX11.Location = new System.Drawing.Point(3, 3);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(181, 22);
            this.labelX11.TabIndex = 74;
            this.labelX11.Text = "Select Channels to Control";
            // 
            // bnCheckAll
            // 
            this.bnCheckAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnCheckAll.Location = new System.Drawing.Point(6, 30);
            this.bnCheckAll.Margin = new System.Windows.Forms.Padding(2);
            this.bnCheckAll.Name = "bnCheckAll";
            this.bnCheckAll.Size = new System.Drawing.Size(56, 23);
            this.bnCheckAll.TabIndex = 71;
            this.bnCheckAll.Text = "Check All";
            this.bnCheckAll.Click += new System.EventHandler(this.bnCheckAll_Click);
            // 
            // flbCheckboxContainer
            // 
            this.flbCheckboxContainer.BackColor = System.Drawing.Color.Transparent;
            this.flbCheckboxContainer.Location = new System.Drawing.Point(6, 58);
            this.flbCheckboxContainer.Name = "flbCheckboxContainer";
            this.flbCheckboxContainer.Size = new System.Drawing.Size(179, 156);
            this.flbCheckboxContainer.TabIndex = 70;
            // 
            // bnClearAll
            // 
            this.bnClearAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnClearAll.Location = new System.Drawing.Point(129, 30);
            this.bnClearAll.Margin = new System.Windows.Forms.Padding(2);
            this.bnClearAll.Name = "bnClearAll";
            this.bnClearAll.Size = new System.Drawing.Size(56, 23);
            this.bnClearAll.TabIndex = 72;
            this.bnClearAll.Text = "Clear All";
            this.bnClearAll.Click += new System.EventHandler(this.bnClearAll_Click);
            // 
            // gbFade
            // 
            this.gbFade.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbFade.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbFade.Controls.Add(this.bnFadeUp);
            this.gbFade.Controls.Add(this.bnFadeDown);
            this.gbFade.Controls.Add(this.cbFadeEffect);
            this.gbFade.Controls.Add(this.nFadeSecs);
            this.gbFade.Controls.Add(this.label3);
            this.gbFade.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbFade.Location = new System.Drawing.Point(3, 241);
            this.gbFade.Name = "gbFade";
            this.gbFade.Size = new System.Drawing.Size(196, 101);
            this.gbFade.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gbFade.Style.BackColorGradientAngle = 90;
            this.gbFade.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gbFade.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbFade.Style.BorderBottomWidth = 1;
            this.gbFade.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbFade.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbFade.Style.BorderLeftWidth = 1;
            this.gbFade.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbFade.Style.BorderRightWidth = 1;
            this.gbFade.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbFade.Style.BorderTopWidth = 1;
            this.gbFade.Style.CornerDiameter = 4;
            this.gbFade.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbFade.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gbFade.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbFade.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbFade.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbFade.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbFade.TabIndex = 105;
            this.gbFade.Text = "Fade";
            // 
            // bnFadeUp
            // 
            this.bnFadeUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnFadeUp.Location = new System.Drawing.Point(6, 16);
            this.bnFadeUp.Margin = new System.Windows.Forms.Padding(2);
            this.bnFadeUp.Name = "bnFadeUp";
            this.bnFadeUp.Size = new System.Drawing.Size(70, 23);
            this.bnFadeUp.TabIndex = 17;
            this.bnFadeUp.Text = "Fade Up";
            this.bnFadeUp.Click += new System.EventHandler(this.bnFade_Click);
            // 
            // bnFadeDown
            // 
            this.bnFadeDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnFadeDown.Location = new System.Drawing.Point(6, 45);
            this.bnFadeDown.Margin = new System.Windows.Forms.Padding(2);
            this.bnFadeDown.Name = "bnFadeDown";
            this.bnFadeDown.Size = new System.Drawing.Size(70, 23);
            this.bnFadeDown.TabIndex = 26;
            this.bnFadeDown.Text = "Fade Down";
            this.bnFadeDown.Click += new System.EventHandler(this.bnFade_Click);
            // 
            // cbFadeEffect
            // 
            this.cbFadeEffect.AutoSize = true;
            this.cbFadeEffect.BackColor = System.Drawing.Color.Transparent;
            this.cbFadeEffect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbFadeEffect.Location = new System.Drawing.Point(95, 58);
            this.cbFadeEffect.Margin = new System.Windows.Forms.Padding(2);
            this.cbFadeEffect.Name = "cbFadeEffect";
            this.cbFadeEffect.Size = new System.Drawing.Size(80, 15);
            this.cbFadeEffect.TabIndex = 25;
            this.cbFadeEffect.Text = "With effects";
            // 
            // nFadeSecs
            // 
            this.nFadeSecs.DecimalPlaces = 1;
            this.nFadeSecs.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.nFadeSecs.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nFadeSecs.Location = new System.Drawing.Point(96, 34);
            this.nFadeSecs.Margin = new System.Windows.Forms.Padding(2);
            this.nFadeSecs.Name = "nFadeSecs";
            this.nFadeSecs.Size = new System.Drawing.Size(47, 20);
            this.nFadeSecs.TabIndex = 19;
            this.nFadeSecs.ThousandsSeparator = true;
            this.nFadeSecs.Value = new decimal(new int[] { 10, 0, 0, 65536 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label3.Location = new System.Drawing.Point(96, 16);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 15);
            this.label3.TabIndex = 24;
            this.label3.Text = "Duration (Secs)";
            // 
            // gbBrightness
            // 
            this.gbBrightness.BackColor = System.Drawing.Color.Transparent;
            this.gbBrightness.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbBrightness.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbBrightness.Controls.Add(this.lbBrightness);
            this.gbBrightness.Controls.Add(this.gaugeControl1);
            this.gbBrightness.Controls.Add(this.bnOff);
            this.gbBrightness.Controls.Add(this.bnOn);
            this.gbBrightness.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbBrightness.Location = new System.Drawing.Point(205, 3);
            this.gbBrightness.Name = "gbBrightness";
            this.gbBrightness.Size = new System.Drawing.Size(361, 236);
            this.gbBrightness.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gbBrightness.Style.BackColorGradientAngle = 90;
            this.gbBrightness.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gbBrightness.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbBrightness.Style.BorderBottomWidth = 1;
            this.gbBrightness.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbBrightness.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbBrightness.Style.BorderLeftWidth = 1;
            this.gbBrightness.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbBrightness.Style.BorderRightWidth = 1;
            this.gbBrightness.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbBrightness.Style.BorderTopWidth = 1;
            this.gbBrightness.Style.CornerDiameter = 4;
            this.gbBrightness.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbBrightness.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gbBrightness.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbBrightness.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbBrightness.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbBrightness.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbBrightness.TabIndex = 104;
            this.gbBrightness.Text = "Brightness";
            // 
            // lbBrightness
            // 
            this.lbBrightness.BackColor = System.Drawing.Color.Transparent;
            this.lbBrightness.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbBrightness.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBrightness.Location = new System.Drawing.Point(143, 80);
            this.lbBrightness.Name = "lbBrightness";
            this.lbBrightness.Size = new System.Drawing.Size(59, 23);
            this.lbBrightness.TabIndex = 73;
            this.lbBrightness.Text = "0%";
            // 
            // gaugeControl1
            // 
            this.gaugeControl1.BackColor = System.Drawing.Color.Transparent;
            gradientFillColor1.Color1 = System.Drawing.Color.Gainsboro;
            gradientFillColor1.Color2 = System.Drawing.Color.DarkGray;
            this.gaugeControl1.Frame.BackColor = gradientFillColor1;
            gradientFillColor2.BorderColor = System.Drawing.Color.Gainsboro;
            gradientFillColor2.BorderWidth = 1;
            gradientFillColor2.Color1 = System.Drawing.Color.White;
            gradientFillColor2.Color2 = System.Drawing.Color.DimGray;
            this.gaugeControl1.Frame.FrameColor = gradientFillColor2;
            this.gaugeControl1.LicenseKey = "YOUR-INSTRUMENTATION-LICENSE-KEY";
            gaugeLinearScale1.Location = ((System.Drawing.PointF)(resources.GetObject("gaugeLinearScale5.Location")));
            gaugeLinearScale1.MaxLimit = 100D;
            gaugeLinearScale1.MaxPin.Name = "MaxPin";
            gaugeLinearScale1.MaxPin.Visible = false;
            gaugeLinearScale1.MinLimit = 0D;
            gaugeLinearScale1.MinPin.Name = "MinPin";
            gaugeLinearScale1.MinPin.Visible = false;
            gaugeLinearScale1.Name = "Scale1";
            gaugePointer1.AllowUserChange = true;
            gaugePointer1.CapFillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer1.CapFillColor.BorderWidth = 1;
            gaugePointer1.CapFillColor.Color1 = System.Drawing.Color.WhiteSmoke;
            gaugePointer1.CapFillColor.Color2 = System.Drawing.Color.DimGray;
            gaugePointer1.FillColor.BorderColor = System.Drawing.Color.DimGray;
            gaugePointer1.FillColor.BorderWidth = 1;
            gaugePointer1.FillColor.Color1 = System.Drawing.Color.Red;
            gaugePointer1.Name = "Pointer1";
            gaugePointer1.Placement = DevComponents.Instrumentation.DisplayPlacement.Far;
            gaugePointer1.ScaleOffset = 0.05F;
            gaugePointer1.ThermoBackColor.BorderColor = System.Drawing.Color.Black;
            gaugePointer1.ThermoBackColor.BorderWidth = 1;
            gaugePointer1.ThermoBackColor.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            gaugeLinearScale1.Pointers.AddRange(new DevComponents.Instrumentation.GaugePointer[] { gaugePointer1 });
            gaugeSection1.FillColor.Color1 = System.Drawing.Color.CornflowerBlue;
            gaugeSection1.FillColor.Color2 = System.Drawing.Color.Purple;
            gaugeSection1.Name = "Section1";
            gaugeLinearScale1.Sections.AddRange(new DevComponents.Instrumentation.GaugeSection[] { gaugeSection1 });
            gaugeLinearScale1.Size = new System.Drawing.SizeF(0.9F, 1F);
            this.gaugeControl1.LinearScales.AddRange(new DevComponents.Instrumentation.GaugeLinearScale[] { gaugeLinearScale1 });
            this.gaugeControl1.Location = new System.Drawing.Point(0, 0);
            this.gaugeControl1.Margin = new System.Windows.Forms.Padding(0);
            this.gaugeControl1.Name = "gaugeControl1";
            this.gaugeControl1.Size = new System.Drawing.Size(348, 103);
            this.gaugeControl1.TabIndex = 59;
            this.gaugeControl1.Text = "gaugeControl1";
            this.gaugeControl1.PointerValueChanged += new System.EventHandler<DevComponents.Instrumentation.PointerChangedEventArgs>(this.gaugeControl1_PointerValueChanged);
            // 
            // bnOff
            // 
            this.bnOff.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnOff.Location = new System.Drawing.Point(160, 134);
            this.bnOff.Margin = new System.Windows.Forms.Padding(2);
            this.bnOff.Name = "bnOff";
            this.bnOff.Size = new System.Drawing.Size(56, 23);
            this.bnOff.TabIndex = 16;
            this.bnOff.Text = "Off";
            this.bnOff.Click += new System.EventHandler(this.bnOff_Click);
            // 
            // bnOn
            // 
            this.bnOn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnOn.Location = new System.Drawing.Point(100, 134);
            this.bnOn.Margin = new System.Windows.Forms.Padding(2);
            this.bnOn.Name = "bnOn";
            this.bnOn.Size = new System.Drawing.Size(56, 23);
            this.bnOn.TabIndex = 15;
            this.bnOn.Text = "On";
            this.bnOn.Click += new System.EventHandler(this.bnOn_Click);
            // 
            // gbEffect
            // 
            this.gbEffect.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbEffect.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbEffect.Controls.Add(this.rbTwinkle);
            this.gbEffect.Controls.Add(this.rbSparkle);
            this.gbEffect.Controls.Add(this.rbFlicker);
            this.gbEffect.Controls.Add(this.bnEffect);
            this.gbEffect.Controls.Add(this.label7);
            this.gbEffect.Controls.Add(this.nEffectSpeed);
            this.gbEffect.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbEffect.Location = new System.Drawing.Point(205, 241);
            this.gbEffect.Name = "gbEffect";
            this.gbEffect.Size = new System.Drawing.Size(361, 101);
            this.gbEffect.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gbEffect.Style.BackColorGradientAngle = 90;
            this.gbEffect.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gbEffect.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbEffect.Style.BorderBottomWidth = 1;
            this.gbEffect.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbEffect.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbEffect.Style.BorderLeftWidth = 1;
            this.gbEffect.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbEffect.Style.BorderRightWidth = 1;
            this.gbEffect.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbEffect.Style.BorderTopWidth = 1;
            this.gbEffect.Style.CornerDiameter = 4;
            this.gbEffect.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbEffect.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gbEffect.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbEffect.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbEffect.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbEffect.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbEffect.TabIndex = 102;
            this.gbEffect.Text = "Effect";
            // 
            // rbTwinkle
            // 
            this.rbTwinkle.BackColor = System.Drawing.Color.Transparent;
            this.rbTwinkle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbTwinkle.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbTwinkle.Location = new System.Drawing.Point(41, 50);
            this.rbTwinkle.Name = "rbTwinkle";
            this.rbTwinkle.Size = new System.Drawing.Size(72, 23);
            this.rbTwinkle.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbTwinkle.TabIndex = 28;
            this.rbTwinkle.Text = "Twinkle";
            // 
            // rbSparkle
            // 
            this.rbSparkle.BackColor = System.Drawing.Color.Transparent;
            this.rbSparkle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbSparkle.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbSparkle.Location = new System.Drawing.Point(41, 21);
            this.rbSparkle.Name = "rbSparkle";
            this.rbSparkle.Size = new System.Drawing.Size(72, 23);
            this.rbSparkle.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbSparkle.TabIndex = 27;
            this.rbSparkle.Text = "Sparkle";
            // 
            // rbFlicker
            // 
            this.rbFlicker.BackColor = System.Drawing.Color.Transparent;
            this.rbFlicker.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbFlicker.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbFlicker.Checked = true;
            this.rbFlicker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbFlicker.CheckValue = "Y";
            this.rbFlicker.Location = new System.Drawing.Point(41, -3);
            this.rbFlicker.Name = "rbFlicker";
            this.rbFlicker.Size = new System.Drawing.Size(72, 23);
            this.rbFlicker.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbFlicker.TabIndex = 26;
            this.rbFlicker.Text = "Flicker";
            // 
            // bnEffect
            // 
            this.bnEffect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnEffect.Location = new System.Drawing.Point(184, 50);
            this.bnEffect.Margin = new System.Windows.Forms.Padding(2);
            this.bnEffect.Name = "bnEffect";
            this.bnEffect.Size = new System.Drawing.Size(56, 23);
            this.bnEffect.TabIndex = 25;
            this.bnEffect.Text = "Send";
            this.bnEffect.Click += new System.EventHandler(this.bnEffect_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label7.Location = new System.Drawing.Point(160, 20);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(34, 15);
            this.label7.TabIndex = 24;
            this.label7.Text = "Speed";
            // 
            // nEffectSpeed
            // 
            this.nEffectSpeed.Location = new System.Drawing.Point(202, 17);
            this.nEffectSpeed.Margin = new System.Windows.Forms.Padding(2);
            this.nEffectSpeed.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.nEffectSpeed.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nEffectSpeed.Name = "nEffectSpeed";
            this.nEffectSpeed.Size = new System.Drawing.Size(38, 20);
            this.nEffectSpeed.TabIndex = 22;
            this.nEffectSpeed.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lbGreen
            // 
            this.lbGreen.AutoSize = true;
            this.lbGreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbGreen.Location = new System.Drawing.Point(81, 186);
            this.lbGreen.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbGreen.Name = "lbGreen";
            this.lbGreen.Size = new System.Drawing.Size(9, 15);
            this.lbGreen.TabIndex = 54;
            this.lbGreen.Text = "0";
            // 
            // lbBlue
            // 
            this.lbBlue.AutoSize = true;
            this.lbBlue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbBlue.Location = new System.Drawing.Point(134, 186);
            this.lbBlue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbBlue.Name = "lbBlue";
            this.lbBlue.Size = new System.Drawing.Size(9, 15);
            this.lbBlue.TabIndex = 56;
            this.lbBlue.Text = "0";
            // 
            // nRGBChannel
            // 
            this.nRGBChannel.Location = new System.Drawing.Point(76, 33);
            this.nRGBChannel.Margin = new System.Windows.Forms.Padding(2);
            this.nRGBChannel.Maximum = new decimal(new int[] { 800, 0, 0, 0 });
            this.nRGBChannel.Name = "nRGBChannel";
            this.nRGBChannel.Size = new System.Drawing.Size(56, 20);
            this.nRGBChannel.TabIndex = 52;
            this.nRGBChannel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lbRedTitle
            // 
            this.lbRedTitle.AutoSize = true;
            this.lbRedTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbRedTitle.Location = new System.Drawing.Point(25, 58);
            this.lbRedTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRedTitle.Name = "lbRedTitle";
            this.lbRedTitle.Size = new System.Drawing.Size(23, 15);
            this.lbRedTitle.TabIndex = 57;
            this.lbRedTitle.Text = "Red";
            // 
            // lbRed
            // 
            this.lbRed.AutoSize = true;
            this.lbRed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbRed.Location = new System.Drawing.Point(31, 186);
            this.lbRed.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRed.Name = "lbRed";
            this.lbRed.Size = new System.Drawing.Size(9, 15);
            this.lbRed.TabIndex = 17;
            this.lbRed.Text = "0";
            // 
            // lbGreenTitle
            // 
            this.lbGreenTitle.AutoSize = true;
            this.lbGreenTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbGreenTitle.Location = new System.Drawing.Point(75, 58);
            this.lbGreenTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbGreenTitle.Name = "lbGreenTitle";
            this.lbGreenTitle.Size = new System.Drawing.Size(33, 15);
            this.lbGreenTitle.TabIndex = 58;
            this.lbGreenTitle.Text = "Green";
            // 
            // lbBlueTitle
            // 
            this.lbBlueTitle.AutoSize = true;
            this.lbBlueTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbBlueTitle.Location = new System.Drawing.Point(127, 58);
            this.lbBlueTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbBlueTitle.Name = "lbBlueTitle";
            this.lbBlueTitle.Size = new System.Drawing.Size(25, 15);
            this.lbBlueTitle.TabIndex = 59;
            this.lbBlueTitle.Text = "Blue";
            // 
            // labelX9
            // 
            this.labelX9.AutoSize = true;
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Location = new System.Drawing.Point(26, 35);
            this.labelX9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(44, 15);
            this.labelX9.TabIndex = 4;
            this.labelX9.Text = "Channel";
            // 
            // labelX7
            // 
            this.labelX7.AutoSize = true;
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(26, 9);
            this.labelX7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(36, 15);
            this.labelX7.TabIndex = 60;
            this.labelX7.Text = "Output";
            // 
            // nOutputPort
            // 
            this.nOutputPort.Location = new System.Drawing.Point(75, 6);
            this.nOutputPort.Margin = new System.Windows.Forms.Padding(2);
            this.nOutputPort.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nOutputPort.Name = "nOutputPort";
            this.nOutputPort.Size = new System.Drawing.Size(56, 20);
            this.nOutputPort.TabIndex = 61;
            this.nOutputPort.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // tbRed
            // 
            this.tbRed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.tbRed.LargeChange = 20;
            this.tbRed.Location = new System.Drawing.Point(18, 76);
            this.tbRed.Margin = new System.Windows.Forms.Padding(2);
            this.tbRed.Maximum = 255;
            this.tbRed.Name = "tbRed";
            this.tbRed.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbRed.Size = new System.Drawing.Size(45, 105);
            this.tbRed.TabIndex = 96;
            this.tbRed.TickFrequency = 20;
            this.tbRed.ValueChanged += new System.EventHandler(this.RGBtrackbar_ValueChanged);
            // 
            // tbGreen
            // 
            this.tbGreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tbGreen.LargeChange = 20;
            this.tbGreen.Location = new System.Drawing.Point(67, 75);
            this.tbGreen.Margin = new System.Windows.Forms.Padding(2);
            this.tbGreen.Maximum = 255;
            this.tbGreen.Name = "tbGreen";
            this.tbGreen.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbGreen.Size = new System.Drawing.Size(45, 105);
            this.tbGreen.TabIndex = 97;
            this.tbGreen.TickFrequency = 20;
            this.tbGreen.ValueChanged += new System.EventHandler(this.RGBtrackbar_ValueChanged);
            // 
            // tbBlue
            // 
            this.tbBlue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.tbBlue.LargeChange = 20;
            this.tbBlue.Location = new System.Drawing.Point(116, 76);
            this.tbBlue.Margin = new System.Windows.Forms.Padding(2);
            this.tbBlue.Maximum = 255;
            this.tbBlue.Name = "tbBlue";
            this.tbBlue.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbBlue.Size = new System.Drawing.Size(45, 105);
            this.tbBlue.TabIndex = 98;
            this.tbBlue.TickFrequency = 20;
            this.tbBlue.ValueChanged += new System.EventHandler(this.RGBtrackbar_ValueChanged);
            // 
            // gpRGB
            // 
            this.gpRGB.BackColor = System.Drawing.Color.Transparent;
            this.gpRGB.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpRGB.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpRGB.Controls.Add(this.tbBlue);
            this.gpRGB.Controls.Add(this.tbGreen);
            this.gpRGB.Controls.Add(this.tbRed);
            this.gpRGB.Controls.Add(this.nOutputPort);
            this.gpRGB.Controls.Add(this.labelX7);
            this.gpRGB.Controls.Add(this.labelX9);
            this.gpRGB.Controls.Add(this.lbBlueTitle);
            this.gpRGB.Controls.Add(this.lbGreenTitle);
            this.gpRGB.Controls.Add(this.lbRed);
            this.gpRGB.Controls.Add(this.lbRedTitle);
            this.gpRGB.Controls.Add(this.nRGBChannel);
            this.gpRGB.Controls.Add(this.lbBlue);
            this.gpRGB.Controls.Add(this.lbGreen);
            this.gpRGB.DisabledBackColor = System.Drawing.Color.Empty;
            this.gpRGB.Location = new System.Drawing.Point(572, 3);
            this.gpRGB.Name = "gpRGB";
            this.gpRGB.Size = new System.Drawing.Size(191, 236);
            this.gpRGB.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpRGB.Style.BackColorGradientAngle = 90;
            this.gpRGB.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpRGB.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpRGB.Style.BorderBottomWidth = 1;
            this.gpRGB.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpRGB.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpRGB.Style.BorderLeftWidth = 1;
            this.gpRGB.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpRGB.Style.BorderRightWidth = 1;
            this.gpRGB.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpRGB.Style.BorderTopWidth = 1;
            this.gpRGB.Style.CornerDiameter = 4;
            this.gpRGB.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpRGB.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpRGB.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpRGB.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpRGB.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpRGB.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpRGB.TabIndex = 101;
            this.gpRGB.Text = "Channel Control";
            // 
            // ChannelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbTest);
            this.Controls.Add(this.gbChannels);
            this.Controls.Add(this.gbFade);
            this.Controls.Add(this.gbBrightness);
            this.Controls.Add(this.gbEffect);
            this.Controls.Add(this.gpRGB);
            this.Name = "ChannelControl";
            this.Size = new System.Drawing.Size(776, 440);
            this.gbTest.ResumeLayout(false);
            this.gbChannels.ResumeLayout(false);
            this.gbFade.ResumeLayout(false);
            this.gbFade.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nFadeSecs)).EndInit();
            this.gbBrightness.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gaugeControl1)).EndInit();
            this.gbEffect.ResumeLayout(false);
            this.gbEffect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nEffectSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nRGBChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nOutputPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBlue)).EndInit();
            this.gpRGB.ResumeLayout(false);
            this.gpRGB.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.GroupPanel gbTest;
        private DevComponents.DotNetBar.ButtonX bnStartTest;
        private DevComponents.DotNetBar.Controls.GroupPanel gbChannels;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.ButtonX bnCheckAll;
        private System.Windows.Forms.FlowLayoutPanel flbCheckboxContainer;
        private DevComponents.DotNetBar.ButtonX bnClearAll;
        private DevComponents.DotNetBar.Controls.GroupPanel gbFade;
        private DevComponents.DotNetBar.ButtonX bnFadeUp;
        private DevComponents.DotNetBar.ButtonX bnFadeDown;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbFadeEffect;
        private System.Windows.Forms.NumericUpDown nFadeSecs;
        private DevComponents.DotNetBar.LabelX label3;
        private DevComponents.DotNetBar.Controls.GroupPanel gbBrightness;
        private DevComponents.DotNetBar.LabelX lbBrightness;
        private DevComponents.Instrumentation.GaugeControl gaugeControl1;
        private DevComponents.DotNetBar.ButtonX bnOff;
        private DevComponents.DotNetBar.ButtonX bnOn;
        private DevComponents.DotNetBar.Controls.GroupPanel gbEffect;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbTwinkle;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbSparkle;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbFlicker;
        private DevComponents.DotNetBar.ButtonX bnEffect;
        private DevComponents.DotNetBar.LabelX label7;
        private System.Windows.Forms.NumericUpDown nEffectSpeed;
        private DevComponents.DotNetBar.LabelX lbGreen;
        private DevComponents.DotNetBar.LabelX lbBlue;
        private System.Windows.Forms.NumericUpDown nRGBChannel;
        private DevComponents.DotNetBar.LabelX lbRedTitle;
        private DevComponents.DotNetBar.LabelX lbRed;
        private DevComponents.DotNetBar.LabelX lbGreenTitle;
        private DevComponents.DotNetBar.LabelX lbBlueTitle;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX7;
        private System.Windows.Forms.NumericUpDown nOutputPort;
        private System.Windows.Forms.TrackBar tbRed;
        private System.Windows.Forms.TrackBar tbGreen;
        private System.Windows.Forms.TrackBar tbBlue;
        private DevComponents.DotNetBar.Controls.GroupPanel gpRGB;
    }
}
