using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Timers;
using System.Text;

namespace LorvoDex.Show
{
    partial class TransferShowForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransferShowForm));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.tbIPAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbControllerInfo = new DevComponents.DotNetBar.LabelX();
            this.bnDownload = new DevComponents.DotNetBar.ButtonX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbxDownloadAudio = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbxHighSpeed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbxAutoPlay = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbPorts = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.nControllerId = new System.Windows.Forms.NumericUpDown();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.panelEx1.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nControllerId)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.tbIPAddress);
            this.panelEx1.Controls.Add(this.lbControllerInfo);
            this.panelEx1.Controls.Add(this.bnDownload);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.groupPanel1);
            this.panelEx1.Controls.Add(this.cbPorts);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.nControllerId);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(444, 192);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // tbIPAddress
            // 
            this.tbIPAddress.Border.Class = "TextBoxBorder";
            this.tbIPAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbIPAddress.Location = new System.Drawing.Point(85, 47);
            this.tbIPAddress.Name = "tbIPAddress";
            this.tbIPAddress.PreventEnterBeep = true;
            this.tbIPAddress.Size = new System.Drawing.Size(100, 20);
            this.tbIPAddress.TabIndex = 11;
            this.tbIPAddress.Text = "192.168.168.130";
            this.tbIPAddress.Visible = false;
            this.tbIPAddress.TextChanged += new System.EventHandler(this.nControllerId_ValueChanged);
            // 
            // lbControllerInfo
            // 
            this.lbControllerInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbControllerInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbControllerInfo.ForeColor = System.Drawing.Color.Red;
            this.lbControllerInfo.Location = new System.Drawing.Point(12, 73);
            this.lbControllerInfo.Name = "lbControllerInfo";
            this.lbControllerInfo.Size = new System.Drawing.Size(214, 65);
            this.lbControllerInfo.TabIndex = 10;
            this.lbControllerInfo.Text = "Controller not found.";
            this.lbControllerInfo.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // bnDownload
            // 
            this.bnDownload.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnDownload.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.bnDownload.Enabled = false;
            this.bnDownload.Location = new System.Drawing.Point(166, 143);
            this.bnDownload.Name = "bnDownload";
            this.bnDownload.Size = new System.Drawing.Size(75, 36);
            this.bnDownload.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.bnDownload, new DevComponents.DotNetBar.SuperTooltipInfo("Download", "", "Download the show onto the Show Player device.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.bnDownload.TabIndex = 9;
            this.bnDownload.Text = "Download";
            this.bnDownload.Click += new System.EventHandler(this.bnDownload_Click);
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(4, 15);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(75, 23);
            this.labelX2.TabIndex = 8;
            this.labelX2.Text = "Network :";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.cbxDownloadAudio);
            this.groupPanel1.Controls.Add(this.cbxHighSpeed);
            this.groupPanel1.Controls.Add(this.cbxAutoPlay);
            this.groupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel1.Location = new System.Drawing.Point(232, 12);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(200, 118);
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
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 7;
            this.groupPanel1.Text = "Options";
            
            // 
            // cbxDownloadAudio
            // 
            this.cbxDownloadAudio.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbxDownloadAudio.Checked = true;
            this.cbxDownloadAudio.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxDownloadAudio.CheckValue = "Y";
            this.cbxDownloadAudio.Location = new System.Drawing.Point(3, 3);
            this.cbxDownloadAudio.Name = "cbxDownloadAudio";
            this.cbxDownloadAudio.Size = new System.Drawing.Size(194, 23);
            this.cbxDownloadAudio.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.cbxDownloadAudio, new DevComponents.DotNetBar.SuperTooltipInfo("Download Music File", "", "The software will determine if the music file needs downloading automatically. However you can manually check this to force the music file to be downloaded to the controller.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.cbxDownloadAudio.TabIndex = 1;
            this.cbxDownloadAudio.Text = "Download Music File";
            // 
            // cbxHighSpeed
            // 
            this.cbxHighSpeed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbxHighSpeed.Checked = true;
            this.cbxHighSpeed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxHighSpeed.CheckValue = "Y";
            this.cbxHighSpeed.Location = new System.Drawing.Point(3, 32);
            this.cbxHighSpeed.Name = "cbxHighSpeed";
            this.cbxHighSpeed.Size = new System.Drawing.Size(145, 23);
            this.cbxHighSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.cbxHighSpeed, new DevComponents.DotNetBar.SuperTooltipInfo("High Speed", "", resources.GetString("cbxHighSpeed.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.cbxHighSpeed.TabIndex = 2;
            this.cbxHighSpeed.Text = "Use High Speed Transfer";
            // 
            // cbxAutoPlay
            // 
            this.cbxAutoPlay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbxAutoPlay.Checked = true;
            this.cbxAutoPlay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxAutoPlay.CheckValue = "Y";
            this.cbxAutoPlay.Location = new System.Drawing.Point(3, 61);
            this.cbxAutoPlay.Name = "cbxAutoPlay";
            this.cbxAutoPlay.Size = new System.Drawing.Size(168, 23);
            this.cbxAutoPlay.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.cbxAutoPlay, new DevComponents.DotNetBar.SuperTooltipInfo("Play Show after Transfer", "", "If this is checked the show will be started on the controller automatically after the download has completed.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.cbxAutoPlay.TabIndex = 3;
            this.cbxAutoPlay.Text = "Play Show after Transfer";
            // 
            // cbPorts
            // 
            this.cbPorts.DisplayMember = "Text";
            this.cbPorts.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbPorts.FormattingEnabled = true;
            this.cbPorts.ItemHeight = 14;
            this.cbPorts.Location = new System.Drawing.Point(85, 18);
            this.cbPorts.Name = "cbPorts";
            this.cbPorts.Size = new System.Drawing.Size(91, 20);
            this.cbPorts.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.cbPorts, new DevComponents.DotNetBar.SuperTooltipInfo("Network", "", "Select the configured network (USB-RS485 cable) to which the Show Player Controller is connected.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.cbPorts.TabIndex = 6;
            this.cbPorts.SelectedIndexChanged += new System.EventHandler(this.cbPorts_SelectedIndexChanged);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(4, 44);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(75, 23);
            this.labelX1.TabIndex = 5;
            this.labelX1.Text = "Controller Id :";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // nControllerId
            // 
            this.nControllerId.Location = new System.Drawing.Point(85, 47);
            this.nControllerId.Name = "nControllerId";
            this.nControllerId.Size = new System.Drawing.Size(71, 20);
            this.superTooltip1.SetSuperTooltip(this.nControllerId, new DevComponents.DotNetBar.SuperTooltipInfo("Controller Id", "", "Select the controller Id for the Show Player Controller. Note that if only 1 device is connected you can use 0 to determine the controllers actual id.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.nControllerId.TabIndex = 4;
            this.nControllerId.Visible = false;
            this.nControllerId.ValueChanged += new System.EventHandler(this.nControllerId_ValueChanged);
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Gray);
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // TransferShowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 192);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "TransferShowForm";
            this.Text = "Download to Show Player";
            this.panelEx1.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nControllerId)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxDownloadAudio;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxHighSpeed;
        private DevComponents.DotNetBar.ButtonX bnDownload;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxAutoPlay;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbPorts;
        private DevComponents.DotNetBar.LabelX labelX1;
        private NumericUpDown nControllerId;
        private DevComponents.DotNetBar.LabelX lbControllerInfo;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.Controls.TextBoxX tbIPAddress;
    }
}
