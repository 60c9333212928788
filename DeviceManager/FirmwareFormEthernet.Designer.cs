#region Using Directives
using DevComponents.DotNetBar;
#endregion

namespace LorvoDex.DeviceManager
{
    partial class FirmwareFormEthernet
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bnClose = new DevComponents.DotNetBar.ButtonX();
            this.bnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.lbFilename = new DevComponents.DotNetBar.LabelX();
            this.tbFirmware = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.bnDownLoad = new DevComponents.DotNetBar.ButtonX();
            this.lbCtrl = new DevComponents.DotNetBar.LabelX();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lbStatus = new DevComponents.DotNetBar.LabelX();
            this.tbIpAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bnClose
            // 
            this.bnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnClose.Location = new System.Drawing.Point(3, 113);
            this.bnClose.Name = "bnClose";
            this.bnClose.Size = new System.Drawing.Size(75, 23);
            this.bnClose.TabIndex = 0;
            this.bnClose.Text = "Close";
            this.bnClose.Click += new System.EventHandler(this.bnClose_Click);
            // 
            // bnBrowse
            // 
            this.bnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnBrowse.Location = new System.Drawing.Point(348, 28);
            this.bnBrowse.Name = "bnBrowse";
            this.bnBrowse.Size = new System.Drawing.Size(29, 23);
            this.bnBrowse.TabIndex = 1;
            this.bnBrowse.Text = "...";
            this.bnBrowse.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // lbFilename
            // 
            this.lbFilename.AutoSize = true;
            // 
            // 
            // 
            this.lbFilename.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbFilename.Location = new System.Drawing.Point(12, 33);
            this.lbFilename.Name = "lbFilename";
            this.lbFilename.Size = new System.Drawing.Size(48, 15);
            this.lbFilename.TabIndex = 2;
            this.lbFilename.Text = "Firmware";
            // 
            // tbFirmware
            // 
            // 
            // 
            // 
            this.tbFirmware.Border.Class = "TextBoxBorder";
            this.tbFirmware.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbFirmware.Location = new System.Drawing.Point(79, 30);
            this.tbFirmware.Name = "tbFirmware";
            this.tbFirmware.Size = new System.Drawing.Size(261, 20);
            this.tbFirmware.TabIndex = 3;
            // 
            // bnDownLoad
            // 
            this.bnDownLoad.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnDownLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnDownLoad.Location = new System.Drawing.Point(307, 113);
            this.bnDownLoad.Name = "bnDownLoad";
            this.bnDownLoad.Size = new System.Drawing.Size(75, 23);
            this.bnDownLoad.TabIndex = 4;
            this.bnDownLoad.Text = "Download";
            this.bnDownLoad.Click += new System.EventHandler(this.bnDownLoad_Click);
            // 
            // lbCtrl
            // 
            this.lbCtrl.AutoSize = true;
            // 
            // 
            // 
            this.lbCtrl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbCtrl.Location = new System.Drawing.Point(11, 9);
            this.lbCtrl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbCtrl.Name = "lbCtrl";
            this.lbCtrl.Size = new System.Drawing.Size(56, 15);
            this.lbCtrl.TabIndex = 19;
            this.lbCtrl.Text = "IP Address";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(15, 56);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(360, 23);
            this.progressBar1.TabIndex = 21;
            this.progressBar1.Visible = false;
            // 
            // lbStatus
            // 
            // 
            // 
            // 
            this.lbStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbStatus.Location = new System.Drawing.Point(15, 82);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(361, 19);
            this.lbStatus.TabIndex = 22;
            this.lbStatus.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // tbIpAddress
            // 
            // 
            // 
            // 
            this.tbIpAddress.Border.Class = "TextBoxBorder";
            this.tbIpAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbIpAddress.Location = new System.Drawing.Point(79, 6);
            this.tbIpAddress.MaxLength = 15;
            this.tbIpAddress.Name = "tbIpAddress";
            this.tbIpAddress.Size = new System.Drawing.Size(116, 20);
            this.tbIpAddress.TabIndex = 72;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.panelEx1.Controls.Add(this.lbCtrl);
            this.panelEx1.Controls.Add(this.tbIpAddress);
            this.panelEx1.Controls.Add(this.bnDownLoad);
            this.panelEx1.Controls.Add(this.bnClose);
            this.panelEx1.Controls.Add(this.tbFirmware);
            this.panelEx1.Controls.Add(this.lbStatus);
            this.panelEx1.Controls.Add(this.lbFilename);
            this.panelEx1.Controls.Add(this.bnBrowse);
            this.panelEx1.Controls.Add(this.progressBar1);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(385, 139);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 74;
            // 
            // FirmwareFormEthernet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(385, 139);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(401, 177);
            this.Name = "FirmwareFormEthernet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Upgrade Device Firmware";
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private ButtonX bnClose;
        private ButtonX bnBrowse;
        private LabelX lbFilename;
        private DevComponents.DotNetBar.Controls.TextBoxX tbFirmware;
        private ButtonX bnDownLoad;
        private DevComponents.DotNetBar.LabelX lbCtrl;
        private System.Windows.Forms.ProgressBar progressBar1;
        private DevComponents.DotNetBar.LabelX lbStatus;
        private DevComponents.DotNetBar.Controls.TextBoxX tbIpAddress;
        private DevComponents.DotNetBar.PanelEx panelEx1;
    }
}
