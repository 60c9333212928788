namespace ShowPlayer
{
    partial class AppControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppControl));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.pbAudioStream = new System.Windows.Forms.PictureBox();
            this.pbStatus = new System.Windows.Forms.PictureBox();
            this.bnRegister = new DevComponents.DotNetBar.ButtonX();
            this.lbStatus = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.cbAutoStartApp = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.bnStartStop = new DevComponents.DotNetBar.ButtonX();
            this.tbTrace = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAudioStream)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VisualStudio2012Light;
            this.panelEx1.Controls.Add(this.pbAudioStream);
            this.panelEx1.Controls.Add(this.pbStatus);
            this.panelEx1.Controls.Add(this.bnRegister);
            this.panelEx1.Controls.Add(this.lbStatus);
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.cbAutoStartApp);
            this.panelEx1.Controls.Add(this.bnStartStop);
            this.panelEx1.Controls.Add(this.tbTrace);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(365, 350);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // pbAudioStream
            // 
            this.pbAudioStream.Image = global::ShowPlayer.Properties.Resources.music_ringtones_close;
            this.pbAudioStream.Location = new System.Drawing.Point(77, 51);
            this.pbAudioStream.Name = "pbAudioStream";
            this.pbAudioStream.Size = new System.Drawing.Size(53, 63);
            this.superTooltip1.SetSuperTooltip(this.pbAudioStream, new DevComponents.DotNetBar.SuperTooltipInfo("Mobile Phone App Audio Streamiing", "", "Indicates if the Lorvodex App is able to stream audio from your shows.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2007));
            this.pbAudioStream.TabIndex = 12;
            this.pbAudioStream.TabStop = false;
            // 
            // pbStatus
            // 
            this.pbStatus.Image = global::ShowPlayer.Properties.Resources.mobile_device_close;
            this.pbStatus.Location = new System.Drawing.Point(18, 51);
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Size = new System.Drawing.Size(53, 63);
            this.superTooltip1.SetSuperTooltip(this.pbStatus, new DevComponents.DotNetBar.SuperTooltipInfo("Mobile Phone App", "", "Indicates if the Lorvodex App is able to connect.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2007));
            this.pbStatus.TabIndex = 11;
            this.pbStatus.TabStop = false;
            // 
            // bnRegister
            // 
            this.bnRegister.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnRegister.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.bnRegister.Enabled = false;
            this.bnRegister.Image = global::ShowPlayer.Properties.Resources.register;
            this.bnRegister.Location = new System.Drawing.Point(249, 65);
            this.bnRegister.Name = "bnRegister";
            this.bnRegister.Size = new System.Drawing.Size(107, 35);
            this.bnRegister.Style = DevComponents.DotNetBar.eDotNetBarStyle.VisualStudio2012Light;
            this.superTooltip1.SetSuperTooltip(this.bnRegister, new DevComponents.DotNetBar.SuperTooltipInfo("Registration", "", "This button opens a form that allows you to register your display with us (or up" +
        "date your registration). You must be connected to our Cloud service to register " +
        "or update your registration.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2007));
            this.bnRegister.TabIndex = 10;
            this.bnRegister.Text = "Registration";
            this.bnRegister.Click += new System.EventHandler(this.bnRegister_Click);
            // 
            // lbStatus
            // 
            // 
            // 
            // 
            this.lbStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbStatus.ForeColor = System.Drawing.Color.Red;
            this.lbStatus.Location = new System.Drawing.Point(18, 112);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(75, 23);
            this.lbStatus.TabIndex = 9;
            this.lbStatus.Text = "Stopped";
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX3.Location = new System.Drawing.Point(18, 4);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(344, 41);
            this.labelX3.TabIndex = 8;
            this.labelX3.Text = "Allows control from our latest Lorvodex App. Your display must be registered w" +
    "ith us and connected to the internet.";
            this.labelX3.WordWrap = true;
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(18, 171);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(75, 23);
            this.labelX1.TabIndex = 6;
            this.labelX1.Text = "Activity Log:";
            // 
            // cbAutoStartApp
            // 
            // 
            // 
            // 
            this.cbAutoStartApp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbAutoStartApp.Location = new System.Drawing.Point(18, 141);
            this.cbAutoStartApp.Name = "cbAutoStartApp";
            this.cbAutoStartApp.Size = new System.Drawing.Size(331, 23);
            this.cbAutoStartApp.Style = DevComponents.DotNetBar.eDotNetBarStyle.VisualStudio2012Light;
            this.superTooltip1.SetSuperTooltip(this.cbAutoStartApp, new DevComponents.DotNetBar.SuperTooltipInfo("Auto Connect to Cloud Service", "", "If checked the Show Player will connect to the Cloud Service when it starts.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2007));
            this.cbAutoStartApp.TabIndex = 5;
            this.cbAutoStartApp.Text = "Auto connect to Cloud Service when ShowPlayer starts";
            this.cbAutoStartApp.CheckedChanged += new System.EventHandler(this.cbAutoStartApp_CheckedChanged);
            // 
            // bnStartStop
            // 
            this.bnStartStop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnStartStop.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.bnStartStop.Image = global::ShowPlayer.Properties.Resources.traffic_light;
            this.bnStartStop.Location = new System.Drawing.Point(136, 65);
            this.bnStartStop.Name = "bnStartStop";
            this.bnStartStop.Size = new System.Drawing.Size(107, 35);
            this.bnStartStop.Style = DevComponents.DotNetBar.eDotNetBarStyle.VisualStudio2012Light;
            this.superTooltip1.SetSuperTooltip(this.bnStartStop, new DevComponents.DotNetBar.SuperTooltipInfo("Cloud Connection", "", "Starts or Stops connection to our Cloud service for interactive features.", null, null, DevComponents.DotNetBar.eTooltipColor.Office2007));
            this.bnStartStop.TabIndex = 4;
            this.bnStartStop.Text = "Start";
            this.bnStartStop.Click += new System.EventHandler(this.bnStartStop_Click);
            // 
            // tbTrace
            // 
            this.tbTrace.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.tbTrace.Border.Class = "TextBoxBorder";
            this.tbTrace.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbTrace.Location = new System.Drawing.Point(18, 200);
            this.tbTrace.Multiline = true;
            this.tbTrace.Name = "tbTrace";
            this.tbTrace.PreventEnterBeep = true;
            this.tbTrace.ReadOnly = true;
            this.tbTrace.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbTrace.Size = new System.Drawing.Size(331, 138);
            this.superTooltip1.SetSuperTooltip(this.tbTrace, new DevComponents.DotNetBar.SuperTooltipInfo("Activity Log", "", resources.GetString("tbTrace.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.Office2007));
            this.tbTrace.TabIndex = 2;
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Office2007);
            this.superTooltip1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            // 
            // AppControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "AppControl";
            this.Size = new System.Drawing.Size(365, 350);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbAudioStream)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbAutoStartApp;
        private DevComponents.DotNetBar.ButtonX bnStartStop;
        private DevComponents.DotNetBar.Controls.TextBoxX tbTrace;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX lbStatus;
        private DevComponents.DotNetBar.ButtonX bnRegister;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private System.Windows.Forms.PictureBox pbStatus;
        private System.Windows.Forms.PictureBox pbAudioStream;
    }
}
