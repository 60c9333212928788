namespace ShowPlayer {
    partial class DeviceControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.cbNetworks = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.nDeviceId = new System.Windows.Forms.NumericUpDown();
            this.label6 = new DevComponents.DotNetBar.LabelX();
            this.label7 = new DevComponents.DotNetBar.LabelX();
            this.nChannelId = new System.Windows.Forms.NumericUpDown();
            this.bnAllOn = new DevComponents.DotNetBar.ButtonX();
            this.bnAllOff = new DevComponents.DotNetBar.ButtonX();
            this.gbNetwork = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.bnDeviceManager = new DevComponents.DotNetBar.ButtonX();
            this.bnDeleteNetwork = new DevComponents.DotNetBar.ButtonX();
            this.bnAddNetwork = new DevComponents.DotNetBar.ButtonX();
            this.gbChannelControl = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.bnOn = new DevComponents.DotNetBar.ButtonX();
            this.bnOff = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.nDeviceId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nChannelId)).BeginInit();
            this.gbNetwork.SuspendLayout();
            this.gbChannelControl.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbNetworks
            // 
            this.cbNetworks.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbNetworks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNetworks.FormattingEnabled = true;
            this.cbNetworks.ItemHeight = 15;
            this.cbNetworks.Location = new System.Drawing.Point(3, 3);
            this.cbNetworks.Name = "cbNetworks";
            this.cbNetworks.Size = new System.Drawing.Size(343, 21);
            this.cbNetworks.TabIndex = 1;
            this.cbNetworks.SelectedIndexChanged += new System.EventHandler(this.cbNetworks_SelectedIndexChanged);
            // 
            // nDeviceId
            // 
            this.nDeviceId.Location = new System.Drawing.Point(61, 15);
            this.nDeviceId.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nDeviceId.Name = "nDeviceId";
            this.nDeviceId.Size = new System.Drawing.Size(46, 20);
            this.nDeviceId.TabIndex = 19;
            this.nDeviceId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label6.Location = new System.Drawing.Point(14, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 15);
            this.label6.TabIndex = 20;
            this.label6.Text = "Device :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label7.Location = new System.Drawing.Point(6, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 15);
            this.label7.TabIndex = 21;
            this.label7.Text = "Channel :";
            // 
            // nChannelId
            // 
            this.nChannelId.Location = new System.Drawing.Point(61, 41);
            this.nChannelId.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nChannelId.Name = "nChannelId";
            this.nChannelId.Size = new System.Drawing.Size(46, 20);
            this.nChannelId.TabIndex = 22;
            this.nChannelId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // bnAllOn
            // 
            this.bnAllOn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnAllOn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnAllOn.Image = global::ShowPlayer.Properties.Resources.lights_all_on;
            this.bnAllOn.Location = new System.Drawing.Point(252, 3);
            this.bnAllOn.Name = "bnAllOn";
            this.bnAllOn.Size = new System.Drawing.Size(109, 41);
            this.bnAllOn.TabIndex = 25;
            this.bnAllOn.Text = "All Channels On";
            this.bnAllOn.Click += new System.EventHandler(this.bnAllOn_Click);
            // 
            // bnAllOff
            // 
            this.bnAllOff.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnAllOff.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnAllOff.Image = global::ShowPlayer.Properties.Resources.lights_all_off;
            this.bnAllOff.Location = new System.Drawing.Point(252, 49);
            this.bnAllOff.Name = "bnAllOff";
            this.bnAllOff.Size = new System.Drawing.Size(109, 41);
            this.bnAllOff.TabIndex = 26;
            this.bnAllOff.Text = "All Channels Off";
            this.bnAllOff.Click += new System.EventHandler(this.bnAllOff_Click);
            // 
            // gbNetwork
            // 
            this.gbNetwork.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbNetwork.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbNetwork.Controls.Add(this.bnDeviceManager);
            this.gbNetwork.Controls.Add(this.cbNetworks);
            this.gbNetwork.Controls.Add(this.bnDeleteNetwork);
            this.gbNetwork.Controls.Add(this.bnAddNetwork);
            this.gbNetwork.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbNetwork.Location = new System.Drawing.Point(3, 34);
            this.gbNetwork.Name = "gbNetwork";
            this.gbNetwork.Size = new System.Drawing.Size(392, 100);
            this.gbNetwork.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gbNetwork.Style.BackColorGradientAngle = 90;
            this.gbNetwork.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gbNetwork.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbNetwork.Style.BorderBottomWidth = 1;
            this.gbNetwork.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbNetwork.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbNetwork.Style.BorderLeftWidth = 1;
            this.gbNetwork.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbNetwork.Style.BorderRightWidth = 1;
            this.gbNetwork.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbNetwork.Style.BorderTopWidth = 1;
            this.gbNetwork.Style.CornerDiameter = 4;
            this.gbNetwork.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbNetwork.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gbNetwork.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbNetwork.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbNetwork.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbNetwork.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbNetwork.TabIndex = 31;
            this.gbNetwork.Text = "Network";
            // 
            // bnDeviceManager
            // 
            this.bnDeviceManager.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnDeviceManager.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnDeviceManager.Image = global::ShowPlayer.Properties.Resources.usb_48;
            this.bnDeviceManager.ImageFixedSize = new System.Drawing.Size(32, 32);
            this.bnDeviceManager.Location = new System.Drawing.Point(3, 35);
            this.bnDeviceManager.Name = "bnDeviceManager";
            this.bnDeviceManager.Size = new System.Drawing.Size(109, 41);
            this.superTooltip1.SetSuperTooltip(this.bnDeviceManager, new DevComponents.DotNetBar.SuperTooltipInfo("Device Manager", "", "Opens the Device Manager. Allowing you to quickly test lights and controllers wit" +
        "hout needing to close the Show Player.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.bnDeviceManager.TabIndex = 27;
            this.bnDeviceManager.Text = "Device Manager";
            this.bnDeviceManager.Click += new System.EventHandler(this.bnDeviceManager_Click);
            // 
            // bnDeleteNetwork
            // 
            this.bnDeleteNetwork.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnDeleteNetwork.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnDeleteNetwork.Image = global::ShowPlayer.Properties.Resources.net_card_cancel_32;
            this.bnDeleteNetwork.Location = new System.Drawing.Point(253, 35);
            this.bnDeleteNetwork.Name = "bnDeleteNetwork";
            this.bnDeleteNetwork.Size = new System.Drawing.Size(108, 41);
            this.superTooltip1.SetSuperTooltip(this.bnDeleteNetwork, new DevComponents.DotNetBar.SuperTooltipInfo("Delete Network", "", "Deletes the currently selected Network", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.bnDeleteNetwork.TabIndex = 28;
            this.bnDeleteNetwork.Text = "Delete Network";
            this.bnDeleteNetwork.Click += new System.EventHandler(this.bnDeleteNetwork_Click);
            // 
            // bnAddNetwork
            // 
            this.bnAddNetwork.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnAddNetwork.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnAddNetwork.Image = global::ShowPlayer.Properties.Resources.net_card_add_32;
            this.bnAddNetwork.Location = new System.Drawing.Point(138, 35);
            this.bnAddNetwork.Name = "bnAddNetwork";
            this.bnAddNetwork.Size = new System.Drawing.Size(109, 41);
            this.superTooltip1.SetSuperTooltip(this.bnAddNetwork, new DevComponents.DotNetBar.SuperTooltipInfo("Add Network", "", "Allows you to quickly add a Network to you Show Player. Note that the Network Na" +
        "me must match those used in the shows.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.bnAddNetwork.TabIndex = 27;
            this.bnAddNetwork.Text = "Add\r\nNetwork";
            this.bnAddNetwork.Click += new System.EventHandler(this.bnAddNetwork_Click);
            // 
            // gbChannelControl
            // 
            this.gbChannelControl.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbChannelControl.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbChannelControl.Controls.Add(this.bnAllOff);
            this.gbChannelControl.Controls.Add(this.label6);
            this.gbChannelControl.Controls.Add(this.bnOn);
            this.gbChannelControl.Controls.Add(this.nChannelId);
            this.gbChannelControl.Controls.Add(this.bnOff);
            this.gbChannelControl.Controls.Add(this.label7);
            this.gbChannelControl.Controls.Add(this.nDeviceId);
            this.gbChannelControl.Controls.Add(this.bnAllOn);
            this.gbChannelControl.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbChannelControl.Location = new System.Drawing.Point(3, 140);
            this.gbChannelControl.Name = "gbChannelControl";
            this.gbChannelControl.Size = new System.Drawing.Size(392, 117);
            this.gbChannelControl.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gbChannelControl.Style.BackColorGradientAngle = 90;
            this.gbChannelControl.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gbChannelControl.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbChannelControl.Style.BorderBottomWidth = 1;
            this.gbChannelControl.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbChannelControl.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbChannelControl.Style.BorderLeftWidth = 1;
            this.gbChannelControl.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbChannelControl.Style.BorderRightWidth = 1;
            this.gbChannelControl.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbChannelControl.Style.BorderTopWidth = 1;
            this.gbChannelControl.Style.CornerDiameter = 4;
            this.gbChannelControl.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbChannelControl.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gbChannelControl.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbChannelControl.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbChannelControl.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbChannelControl.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.superTooltip1.SetSuperTooltip(this.gbChannelControl, new DevComponents.DotNetBar.SuperTooltipInfo("Channel Control", "", "Allows quick manual control of lights connected to serial based networks.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.gbChannelControl.TabIndex = 32;
            this.gbChannelControl.Text = "Channel Control";
            // 
            // bnOn
            // 
            this.bnOn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnOn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnOn.Image = global::ShowPlayer.Properties.Resources.light_on;
            this.bnOn.Location = new System.Drawing.Point(138, 3);
            this.bnOn.Name = "bnOn";
            this.bnOn.Size = new System.Drawing.Size(109, 41);
            this.bnOn.TabIndex = 23;
            this.bnOn.Text = "Channel\r\nOn";
            this.bnOn.Click += new System.EventHandler(this.bnOn_Click);
            // 
            // bnOff
            // 
            this.bnOff.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnOff.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnOff.Image = global::ShowPlayer.Properties.Resources.light_off;
            this.bnOff.Location = new System.Drawing.Point(138, 49);
            this.bnOff.Name = "bnOff";
            this.bnOff.Size = new System.Drawing.Size(109, 41);
            this.bnOff.TabIndex = 24;
            this.bnOff.Text = "Channel\r\nOff";
            this.bnOff.Click += new System.EventHandler(this.bnOff_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.gbNetwork);
            this.panelEx1.Controls.Add(this.gbChannelControl);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(413, 270);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 33;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.CausesValidation = false;
            this.labelX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX3.Location = new System.Drawing.Point(9, 3);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(401, 30);
            this.labelX3.TabIndex = 36;
            this.labelX3.Text = "Allows manual control of channels on your display.";
            this.labelX3.WordWrap = true;
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Gray);
            this.superTooltip1.LicenseKey = "<DOTNETBAR_LICENSE_KEY>";
            // 
            // DeviceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelEx1);
            this.Name = "DeviceControl";
            this.Size = new System.Drawing.Size(413, 270);
            ((System.ComponentModel.ISupportInitialize)(this.nDeviceId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nChannelId)).EndInit();
            this.gbNetwork.ResumeLayout(false);
            this.gbChannelControl.ResumeLayout(false);
            this.gbChannelControl.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.ComboBoxEx cbNetworks;
        private System.Windows.Forms.NumericUpDown nDeviceId;
        private DevComponents.DotNetBar.LabelX label6;
        private DevComponents.DotNetBar.LabelX label7;
        private System.Windows.Forms.NumericUpDown nChannelId;
        private DevComponents.DotNetBar.ButtonX bnOn;
        private DevComponents.DotNetBar.ButtonX bnOff;
        private DevComponents.DotNetBar.ButtonX bnAllOn;
        private DevComponents.DotNetBar.ButtonX bnAllOff;
        private DevComponents.DotNetBar.ButtonX bnAddNetwork;
        private DevComponents.DotNetBar.ButtonX bnDeleteNetwork;
        private DevComponents.DotNetBar.ButtonX bnDeviceManager;
        private DevComponents.DotNetBar.Controls.GroupPanel gbNetwork;
        private DevComponents.DotNetBar.Controls.GroupPanel gbChannelControl;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.LabelX labelX3;
    }
}
