using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace LorvoDex.DeviceManager
{
    public partial class StandardRS485Control
    {
        private LabelX NewLabel(Control parent, string text, int x, int y, int width = 120)
        {
            LabelX label = new LabelX();
            label.BackgroundStyle.CornerType = eCornerType.Square;
            label.Location = new Point(x, y);
            label.Size = new Size(width, 20);
            label.Text = text;
            parent.Controls.Add(label);
            return label;
        }

        private ButtonX NewButton(Control parent, string name, string text, int x, int y, int width = 90)
        {
            ButtonX button = new ButtonX();
            button.AccessibleRole = AccessibleRole.PushButton;
            button.ColorTable = eButtonColor.OrangeWithBackground;
            button.Location = new Point(x, y);
            button.Name = name;
            button.Size = new Size(width, 26);
            button.Text = text;
            parent.Controls.Add(button);
            return button;
        }

        private NumericUpDown NewNumber(Control parent, string name, int x, int y, int min, int max, int value)
        {
            NumericUpDown n = new NumericUpDown();
            n.Location = new Point(x, y);
            n.Name = name;
            n.Size = new Size(70, 20);
            n.Minimum = min;
            n.Maximum = max;
            n.Value = value;
            parent.Controls.Add(n);
            return n;
        }

        private GroupPanel NewGroup(Control parent, string text, int x, int y, int width, int height)
        {
            GroupPanel group = new GroupPanel();
            group.CanvasColor = SystemColors.Control;
            group.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            group.Location = new Point(x, y);
            group.Size = new Size(width, height);
            group.Text = text;
            parent.Controls.Add(group);
            return group;
        }

        private CheckBoxX NewRadio(Control parent, string name, string text, int x, int y)
        {
            CheckBoxX radio = new CheckBoxX();
            radio.BackgroundStyle.CornerType = eCornerType.Square;
            radio.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            radio.Location = new Point(x, y);
            radio.Name = name;
            radio.Size = new Size(80, 22);
            radio.Text = text;
            parent.Controls.Add(radio);
            return radio;
        }

        private TrackBar NewColourBar(Control parent, string name, int y)
        {
            TrackBar bar = new TrackBar();
            bar.Location = new Point(40, y);
            bar.Name = name;
            bar.Size = new Size(220, 30);
            bar.Maximum = 255;
            bar.TickFrequency = 16;
            bar.LargeChange = 16;
            bar.ValueChanged += new System.EventHandler(this.RGBtrackbar_ValueChanged);
            parent.Controls.Add(bar);
            return bar;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.superTooltip1 = new SuperTooltip();
            this.superTabControl1 = new SuperTabControl();
            this.superTabControlPanel1 = new SuperTabControlPanel();
            this.superTabItem1 = new SuperTabItem();
            this.superTabControlPanel2 = new SuperTabControlPanel();
            this.superTabItem2 = new SuperTabItem();
            this.superTabControlPanel3 = new SuperTabControlPanel();
            this.stiBrightnessCurves = new SuperTabItem();
            this.superTabControlPanel4 = new SuperTabControlPanel();
            this.stiLimits = new SuperTabItem();
            this.SuspendLayout();

            // superTabControl1: Settings, Test, Brightness Curves and Limits.
            this.superTabControl1.Dock = DockStyle.Fill;
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Controls.Add(this.superTabControlPanel3);
            this.superTabControl1.Controls.Add(this.superTabControlPanel4);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.TabItem = this.superTabItem1;
            this.superTabItem1.AttachedControl = this.superTabControlPanel1;
            this.superTabItem1.Name = "superTabItem1";
            this.superTabItem1.Text = "Settings";
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.TabItem = this.superTabItem2;
            this.superTabItem2.AttachedControl = this.superTabControlPanel2;
            this.superTabItem2.Name = "superTabItem2";
            this.superTabItem2.Text = "Test";
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.TabItem = this.stiBrightnessCurves;
            this.stiBrightnessCurves.AttachedControl = this.superTabControlPanel3;
            this.stiBrightnessCurves.Name = "stiBrightnessCurves";
            this.stiBrightnessCurves.Text = "Brightness Curves";
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.TabItem = this.stiLimits;
            this.stiLimits.AttachedControl = this.superTabControlPanel4;
            this.stiLimits.Name = "stiLimits";
            this.stiLimits.Text = "Limits";
            this.superTabControl1.Tabs.AddRange(new BaseItem[] { this.superTabItem1, this.superTabItem2, this.stiBrightnessCurves, this.stiLimits });

            // Settings tab
            Control settings = this.superTabControlPanel1;
            this.label8 = NewLabel(settings, "Controller Type", 10, 10);
            this.lbCtlType = NewLabel(settings, "", 140, 10, 150);
            this.lbCtlType.Name = "lbCtlType";
            this.label10 = NewLabel(settings, "Firmware", 10, 34);
            this.lbFirmware = NewLabel(settings, "", 140, 34, 150);
            this.lbFirmware.Name = "lbFirmware";
            this.lblFirmwareUpdateMsg = NewLabel(settings, "", 10, 58, 420);
            this.lblFirmwareUpdateMsg.Name = "lblFirmwareUpdateMsg";
            this.label1 = NewLabel(settings, "Controller Id", 10, 88);
            this.nChangedControllerId = NewNumber(settings, "nChangedControllerId", 140, 88, 1, 255, 1);
            this.lbBaud = NewLabel(settings, "Baud Rate", 10, 114);
            this.cbBaudrate = new ComboBoxEx();
            this.cbBaudrate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbBaudrate.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200", "250000" });
            this.cbBaudrate.Location = new Point(140, 114);
            this.cbBaudrate.Name = "cbBaudrate";
            this.cbBaudrate.Size = new Size(100, 21);
            settings.Controls.Add(this.cbBaudrate);
            this.label9 = NewLabel(settings, "Outputs", 10, 140);
            this.lbOutputs = NewLabel(settings, "0", 140, 140, 60);
            this.lbOutputs.Name = "lbOutputs";
            this.label4 = NewLabel(settings, "Channels", 10, 166);
            this.nNoOfChannels = NewNumber(settings, "nNoOfChannels", 140, 166, 0, 255, 0);
            this.label15 = NewLabel(settings, "Outputs per Channel", 10, 192);
            this.nOutputsPerChannel = NewNumber(settings, "nOutputsPerChannel", 140, 192, 0, 255, 0);
            this.lbCtrlName = NewLabel(settings, "Name", 10, 218);
            this.tbCtrlName = new TextBox();
            this.tbCtrlName.Location = new Point(140, 218);
            this.tbCtrlName.MaxLength = 10;
            this.tbCtrlName.Name = "tbCtrlName";
            this.tbCtrlName.Size = new Size(120, 20);
            settings.Controls.Add(this.tbCtrlName);
            this.lbStandAlone = NewLabel(settings, "Stand Alone Mode", 10, 244);
            this.cbStandalone = new ComboBoxEx();
            this.cbStandalone.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbStandalone.Location = new Point(140, 244);
            this.cbStandalone.Name = "cbStandalone";
            this.cbStandalone.Size = new Size(150, 21);
            settings.Controls.Add(this.cbStandalone);
            this.lbTemperatureLabel = NewLabel(settings, "Temperature", 310, 88);
            this.lbTemperature = NewLabel(settings, "", 430, 88, 200);
            this.lbTemperature.Name = "lbTemperature";
            this.lbFanTempLabel = NewLabel(settings, "Fan On (°C)", 310, 114);
            this.nudFanOnTemp = NewNumber(settings, "nudFanOnTemp", 430, 114, 0, 100, 40);
            this.lbShutdownTempLabel = NewLabel(settings, "Shutdown (°C)", 310, 140);
            this.nudShutdownTemp = NewNumber(settings, "nudShutdownTemp", 430, 140, 0, 120, 80);
            this.lbDMX = NewLabel(settings, "DMX Address", 310, 166);
            this.nudDMX = NewNumber(settings, "nudDMX", 430, 166, 0, 512, 1);
            this.bnSaveConfig = NewButton(settings, "bnSaveConfig", "Save", 10, 280);
            this.gpDiagnostics = NewGroup(settings, "Diagnostics", 310, 200, 320, 110);
            this.label12 = NewLabel(this.gpDiagnostics, "Checksum Errors", 6, 18);
            this.lbChecksumErrors = NewLabel(this.gpDiagnostics, "", 130, 18, 60);
            this.label13 = NewLabel(this.gpDiagnostics, "Framing Errors", 6, 40);
            this.lbFramingErrors = NewLabel(this.gpDiagnostics, "", 130, 40, 60);
            this.label14 = NewLabel(this.gpDiagnostics, "Overrun Errors", 6, 62);
            this.lbOverrunErrors = NewLabel(this.gpDiagnostics, "", 130, 62, 60);
            this.bnCommsTest = NewButton(this.gpDiagnostics, "bnCommsTest", "Comms Test", 200, 16, 110);
            this.bnCalibrateTemperature = NewButton(this.gpDiagnostics, "bnCalibrateTemperature", "Calibrate Temp.", 200, 48, 110);

            // Test tab
            Control test = this.superTabControlPanel2;
            this.gbChannels = NewGroup(test, "Outputs", 6, 6, 330, 150);
            this.flbCheckboxContainer = new FlowLayoutPanel();
            this.flbCheckboxContainer.Location = new Point(4, 16);
            this.flbCheckboxContainer.Name = "flbCheckboxContainer";
            this.flbCheckboxContainer.Size = new Size(320, 98);
            this.flbCheckboxContainer.AutoScroll = true;
            this.gbChannels.Controls.Add(this.flbCheckboxContainer);
            this.bnCheckAll = NewButton(this.gbChannels, "bnCheckAll", "All", 4, 116, 70);
            this.bnClearAll = NewButton(this.gbChannels, "bnClearAll", "None", 80, 116, 70);
            this.gbRGBBrightness = NewGroup(test, "RGB Brightness", 6, 6, 330, 150);
            this.label2 = NewLabel(this.gbRGBBrightness, "Channel (0=all)", 6, 14, 100);
            this.nRGBChannel = NewNumber(this.gbRGBBrightness, "nRGBChannel", 110, 14, 0, 255, 0);
            this.label16 = NewLabel(this.gbRGBBrightness, "R", 6, 40, 30);
            this.tbRed = NewColourBar(this.gbRGBBrightness, "tbRed", 40);
            this.lbRed = NewLabel(this.gbRGBBrightness, "0", 270, 40, 40);
            this.label17 = NewLabel(this.gbRGBBrightness, "G", 6, 72, 30);
            this.tbGreen = NewColourBar(this.gbRGBBrightness, "tbGreen", 72);
            this.lbGreen = NewLabel(this.gbRGBBrightness, "0", 270, 72, 40);
            this.label18 = NewLabel(this.gbRGBBrightness, "B", 6, 104, 30);
            this.tbBlue = NewColourBar(this.gbRGBBrightness, "tbBlue", 104);
            this.lbBlue = NewLabel(this.gbRGBBrightness, "0", 270, 104, 40);
            this.gbBrightness = NewGroup(test, "Brightness", 342, 6, 300, 150);
            this.gaugeControl1 = new DevComponents.Instrumentation.GaugeControl();
            DevComponents.Instrumentation.GaugeLinearScale scale = new DevComponents.Instrumentation.GaugeLinearScale();
            DevComponents.Instrumentation.GaugePointer pointer = new DevComponents.Instrumentation.GaugePointer();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeControl1)).BeginInit();
            pointer.AllowUserChange = true;
            pointer.FillColor.Color1 = Color.Red;
            pointer.Name = "Pointer1";
            scale.Name = "Scale1";
            scale.MinLimit = 0;
            scale.MaxLimit = 100;
            scale.Pointers.AddRange(new DevComponents.Instrumentation.GaugePointer[] { pointer });
            this.gaugeControl1.LinearScales.AddRange(new DevComponents.Instrumentation.GaugeLinearScale[] { scale });
            this.gaugeControl1.Location = new Point(4, 16);
            this.gaugeControl1.Name = "gaugeControl1";
            this.gaugeControl1.Size = new Size(240, 60);
            this.gaugeControl1.PointerValueChanged += new System.EventHandler<DevComponents.Instrumentation.PointerChangedEventArgs>(this.gaugeControl1_PointerValueChanged);
            this.gbBrightness.Controls.Add(this.gaugeControl1);
            ((System.ComponentModel.ISupportInitialize)(this.gaugeControl1)).EndInit();
            this.lbBrightness = NewLabel(this.gbBrightness, "0%", 248, 36, 44);
            this.lbBrightness.Name = "lbBrightness";
            this.bnOn = NewButton(this.gbBrightness, "bnOn", "On", 4, 90, 70);
            this.bnOff = NewButton(this.gbBrightness, "bnOff", "Off", 80, 90, 70);
            this.gbFade = NewGroup(test, "Fade", 6, 162, 330, 110);
            this.label3 = NewLabel(this.gbFade, "Seconds", 6, 14, 60);
            this.nFadeSecs = NewNumber(this.gbFade, "nFadeSecs", 70, 14, 0, 60, 2);
            this.nFadeSecs.DecimalPlaces = 1;
            this.nFadeSecs.Increment = 0.5M;
            this.cbFadeEffect = new CheckBoxX();
            this.cbFadeEffect.Location = new Point(160, 14);
            this.cbFadeEffect.Name = "cbFadeEffect";
            this.cbFadeEffect.Size = new Size(120, 22);
            this.cbFadeEffect.Text = "With Effect";
            this.gbFade.Controls.Add(this.cbFadeEffect);
            this.bnFadeUp = NewButton(this.gbFade, "bnFadeUp", "Fade Up", 6, 50);
            this.bnFadeDown = NewButton(this.gbFade, "bnFadeDown", "Fade Down", 102, 50);
            this.gbEffect = NewGroup(test, "Effect", 342, 162, 300, 110);
            this.rbFlicker = NewRadio(this.gbEffect, "rbFlicker", "Flicker", 6, 10);
            this.rbSparkle = NewRadio(this.gbEffect, "rbSparkle", "Sparkle", 90, 10);
            this.rbTwinkle = NewRadio(this.gbEffect, "rbTwinkle", "Twinkle", 174, 10);
            this.label7 = NewLabel(this.gbEffect, "Speed", 6, 40, 50);
            this.nEffectSpeed = NewNumber(this.gbEffect, "nEffectSpeed", 60, 40, 0, 255, 10);
            this.bnEffect = NewButton(this.gbEffect, "bnEffect", "Start Effect", 150, 40);
            this.gbTest = NewGroup(test, "Chase Test", 6, 278, 330, 60);
            this.bnStartTest = NewButton(this.gbTest, "bnStartTest", "Start Test", 6, 6);
            this.labelX1 = NewLabel(test, "", 342, 278, 300);

            // Brightness curves tab
            this.splitContainer1 = new SplitContainer();
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new Size(650, 340);
            this.splitContainer1.SplitterDistance = 420;
            this.superTabControlPanel3.Controls.Add(this.splitContainer1);
            this.panelEx1 = new PanelEx();
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.panelEx1);
            this.panelEx2 = new PanelEx();
            this.panelEx2.Dock = DockStyle.Fill;
            this.splitContainer1.Panel2.Controls.Add(this.panelEx2);
            this.labelX2 = NewLabel(this.panelEx1, "Fade curves: drag the handle to bend a curve.", 4, 2, 380);
            this.labelX3 = NewLabel(this.panelEx1, "Curve 1", 4, 24, 80);
            this.fadeCurve1 = new FadeCurve();
            this.labelX4 = NewLabel(this.panelEx1, "Curve 2", 204, 24, 80);
            this.fadeCurve2 = new FadeCurve();
            this.labelX5 = NewLabel(this.panelEx1, "Curve 3", 4, 180, 80);
            this.fadeCurve3 = new FadeCurve();
            this.labelX6 = NewLabel(this.panelEx1, "Curve 4", 204, 180, 80);
            this.fadeCurve4 = new FadeCurve();
            FadeCurve[] curves = { this.fadeCurve1, this.fadeCurve2, this.fadeCurve3, this.fadeCurve4 };
            for (int i = 0; i < curves.Length; i++)
            {
                curves[i].Location = new Point(4 + (i % 2) * 200, 46 + (i / 2) * 156);
                curves[i].Name = "fadeCurve" + (i + 1).ToString();
                curves[i].Size = new Size(190, 128);
                this.panelEx1.Controls.Add(curves[i]);
            }
            this.labelX7 = NewLabel(this.panelEx2, "Curve per output", 4, 2, 200);
            this.labelX7.Click += new System.EventHandler(this.labelX7_Click);
            this.dataGridViewX1 = new DataGridViewX();
            this.colOutput = new DataGridViewTextBoxColumn();
            this.colCurve = new DataGridViewComboBoxExColumn();
            this.colOutput.HeaderText = "Output";
            this.colOutput.Name = "colOutput";
            this.colOutput.ReadOnly = true;
            this.colCurve.HeaderText = "Curve";
            this.colCurve.Name = "colCurve";
            this.colCurve.Items.AddRange(new object[] { "Linear", "Curve 1", "Curve 2", "Curve 3", "Curve 4" });
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.Columns.AddRange(new DataGridViewColumn[] { this.colOutput, this.colCurve });
            this.dataGridViewX1.Location = new Point(4, 24);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.Size = new Size(220, 240);
            this.panelEx2.Controls.Add(this.dataGridViewX1);
            this.labelX8 = NewLabel(this.panelEx2, "", 4, 268, 220);
            this.bnLoadCurves = NewButton(this.panelEx2, "bnLoadCurves", "Load Curves", 4, 292);
            this.bnSaveCurves = NewButton(this.panelEx2, "bnSaveCurves", "Save Curves", 100, 292);

            // Limits tab
            Control limits = this.superTabControlPanel4;
            this.labelX9 = NewLabel(limits, "Limit A (%)", 10, 10, 90);
            this.nudLimitA = NewNumber(limits, "nudLimitA", 100, 10, 0, 100, 100);
            this.labelX10 = NewLabel(limits, "Limit B (%)", 10, 36, 90);
            this.nudLimitB = NewNumber(limits, "nudLimitB", 100, 36, 0, 100, 100);
            this.labelX11 = NewLabel(limits, "Brightness limit per output", 10, 62, 250);
            this.dataGridViewX2 = new DataGridViewX();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.colLimit = new DataGridViewComboBoxExColumn();
            this.dataGridViewTextBoxColumn1.HeaderText = "Output";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.colLimit.HeaderText = "Limit";
            this.colLimit.Name = "colLimit";
            this.colLimit.Items.AddRange(new object[] { "Unlimited", "Limit A", "Limit B" });
            this.dataGridViewX2.AllowUserToAddRows = false;
            this.dataGridViewX2.AllowUserToDeleteRows = false;
            this.dataGridViewX2.RowHeadersVisible = false;
            this.dataGridViewX2.Columns.AddRange(new DataGridViewColumn[] { this.dataGridViewTextBoxColumn1, this.colLimit });
            this.dataGridViewX2.Location = new Point(10, 84);
            this.dataGridViewX2.Name = "dataGridViewX2";
            this.dataGridViewX2.Size = new Size(220, 210);
            limits.Controls.Add(this.dataGridViewX2);
            this.bnSaveConfig2 = NewButton(limits, "bnSaveConfig2", "Save", 250, 84);
            this.bnDefaultBrightness = NewButton(limits, "bnDefaultBrightness", "Defaults", 250, 116);

            // Handlers (code half in StandardRS485Control.cs / .OutputTests.cs)
            this.bnCheckAll.Click += new System.EventHandler(this.bnCheckAll_Click);
            this.bnClearAll.Click += new System.EventHandler(this.bnClearAll_Click);
            this.bnOn.Click += new System.EventHandler(this.bnOn_Click);
            this.bnOff.Click += new System.EventHandler(this.bnOff_Click);
            this.bnEffect.Click += new System.EventHandler(this.bnEffect_Click);
            this.bnFadeUp.Click += new System.EventHandler(this.bnFade_Click);
            this.bnFadeDown.Click += new System.EventHandler(this.bnFade_Click);
            this.bnSaveCurves.Click += new System.EventHandler(this.bnSaveCurves_Click);
            this.bnLoadCurves.Click += new System.EventHandler(this.bnLoadCurves_Click);
            this.bnStartTest.Click += new System.EventHandler(this.bnStartTest_Click);
            this.bnCommsTest.Click += new System.EventHandler(this.bnCommsTest_Click);
            this.bnCalibrateTemperature.Click += new System.EventHandler(this.bnCalibrateTemperature_Click);
            this.bnDefaultBrightness.Click += new System.EventHandler(this.bnDefaultBrightness_Click);
            this.bnSaveConfig.Click += new System.EventHandler(this.bnSaveConfig_Click);
            this.bnSaveConfig2.Click += new System.EventHandler(this.bnSaveConfig_Click);
            // Any change of a setting enables Save.
            this.cbBaudrate.SelectedIndexChanged += new System.EventHandler(this.cbBaudrate_SelectedIndexChanged);
            this.cbStandalone.SelectedIndexChanged += new System.EventHandler(this.cbBaudrate_SelectedIndexChanged);
            this.nChangedControllerId.ValueChanged += new System.EventHandler(this.cbBaudrate_SelectedIndexChanged);
            this.nNoOfChannels.ValueChanged += new System.EventHandler(this.cbBaudrate_SelectedIndexChanged);
            this.nOutputsPerChannel.ValueChanged += new System.EventHandler(this.cbBaudrate_SelectedIndexChanged);
            this.tbCtrlName.TextChanged += new System.EventHandler(this.cbBaudrate_SelectedIndexChanged);
            this.nudFanOnTemp.ValueChanged += new System.EventHandler(this.cbBaudrate_SelectedIndexChanged);
            this.nudShutdownTemp.ValueChanged += new System.EventHandler(this.cbBaudrate_SelectedIndexChanged);
            this.nudDMX.ValueChanged += new System.EventHandler(this.cbBaudrate_SelectedIndexChanged);

            // StandardRS485Control
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.superTabControl1);
            this.Name = "StandardRS485Control";
            this.Size = new Size(660, 380);
            this.ResumeLayout(false);
        }
    }
}
