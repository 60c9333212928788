using LorvoDex.Show;

using System.Windows.Forms;

namespace LorvoDex.Pixel2D
{
    partial class AddControllerForm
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
            this.components = new System.ComponentModel.Container();
            this.lbControllerId = new DevComponents.DotNetBar.LabelX();
            this.label3 = new DevComponents.DotNetBar.LabelX();
            this.bntOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.label4 = new DevComponents.DotNetBar.LabelX();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chkMutiple = new System.Windows.Forms.CheckBox();
            this.cbxReverseWire = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblnoToAdd = new DevComponents.DotNetBar.LabelX();
            this.tbIPAddress = new System.Windows.Forms.TextBox();
            this.lbIpAddress = new DevComponents.DotNetBar.LabelX();
            this.label6 = new DevComponents.DotNetBar.LabelX();
            this.cbNetworkId = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.lbFirmware = new DevComponents.DotNetBar.LabelX();
            this.lbCompression = new DevComponents.DotNetBar.LabelX();
            this.cbCompression = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.nudNumberToAdd = new DevComponents.Editors.IntegerInput();
            this.nudId = new DevComponents.Editors.IntegerInput();
            this.nudLED = new DevComponents.Editors.IntegerInput();
            this.nudOffset = new DevComponents.Editors.IntegerInput();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumberToAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffset)).BeginInit();
            this.SuspendLayout();
            // 
            // lbControllerId
            // 
            this.lbControllerId.AutoSize = true;
            // 
            // 
            // 
            this.lbControllerId.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.lbControllerId.Location = new System.Drawing.Point(17, 110);
            this.lbControllerId.Name = "lbControllerId";
            this.lbControllerId.Size = new System.Drawing.Size(63, 15);
            this.lbControllerId.TabIndex = 4;
            this.lbControllerId.Text = "ControllerId:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            // 
            // 
            // 
            this.label3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.label3.Location = new System.Drawing.Point(9, 162);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "LEDs / Pixels:";
            // 
            // bntOk
            // 
            this.bntOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bntOk.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.bntOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bntOk.Location = new System.Drawing.Point(86, 300);
            this.bntOk.Name = "bntOk";
            this.bntOk.Size = new System.Drawing.Size(75, 23);
            this.bntOk.TabIndex = 6;
            this.bntOk.Text = "OK";
            this.bntOk.Click += new System.EventHandler(this.bntOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(167, 300);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            // 
            // 
            // 
            this.label4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(12, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(232, 27);
            this.label4.TabIndex = 8;
            this.label4.Text = "Enter details of the physical controller to which \r\nthe LEDs / Pixels will be conn" +
                "ected.";
            // 
            // chkMutiple
            // 
            this.chkMutiple.AutoSize = true;
            this.chkMutiple.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkMutiple.Location = new System.Drawing.Point(162, 111);
            this.chkMutiple.Name = "chkMutiple";
            this.chkMutiple.Size = new System.Drawing.Size(82, 17);
            this.chkMutiple.TabIndex = 9;
            this.chkMutiple.Text = "Add Mutiple";
            this.toolTip1.SetToolTip(this.chkMutiple, "Allows quick insertion of mutiple controllers.\r\nController Id will auomatically be" +
        " incremented.");
            this.chkMutiple.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkMutiple.UseVisualStyleBackColor = true;
            this.chkMutiple.Visible = false;
            this.chkMutiple.CheckedChanged += new System.EventHandler(this.chkMutiple_CheckedChanged);
            // 
            // cbxReverseWire
            // 
            // 
            // 
            // 
            this.cbxReverseWire.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.cbxReverseWire.Location = new System.Drawing.Point(162, 156);
            this.cbxReverseWire.Name = "cbxReverseWire";
            this.cbxReverseWire.Size = new System.Drawing.Size(86, 23);
            this.cbxReverseWire.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cbxReverseWire.TabIndex = 60;
            this.cbxReverseWire.Text = "Reversed";
            this.toolTip1.SetToolTip(this.cbxReverseWire, "If checked and automatic wiring is used the LEDs \r\nwill be numbered in reverse so" +
        " last pixel has an \r\nID of 1 etc.");
            // 
            // lblnoToAdd
            // 
            this.lblnoToAdd.AutoSize = true;
            // 
            // 
            // 
            this.lblnoToAdd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.lblnoToAdd.Location = new System.Drawing.Point(23, 214);
            this.lblnoToAdd.Name = "lblnoToAdd";
            this.lblnoToAdd.Size = new System.Drawing.Size(57, 15);
            this.lblnoToAdd.TabIndex = 11;
            this.lblnoToAdd.Text = "No. to Add:";
            this.lblnoToAdd.Visible = false;
            // 
            // tbIPAddress
            // 
            this.tbIPAddress.Location = new System.Drawing.Point(86, 78);
            this.tbIPAddress.Name = "tbIPAddress";
            this.tbIPAddress.Size = new System.Drawing.Size(121, 20);
            this.tbIPAddress.TabIndex = 13;
            this.tbIPAddress.Text = "192.168.168.130";
            this.tbIPAddress.Visible = false;
            // 
            // lbIpAddress
            // 
            this.lbIpAddress.AutoSize = true;
            // 
            // 
            // 
            this.lbIpAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.lbIpAddress.Location = new System.Drawing.Point(21, 81);
            this.lbIpAddress.Name = "lbIpAddress";
            this.lbIpAddress.Size = new System.Drawing.Size(59, 15);
            this.lbIpAddress.TabIndex = 14;
            this.lbIpAddress.Text = "IP Address:";
            this.lbIpAddress.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            // 
            // 
            // 
            this.label6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.label6.Location = new System.Drawing.Point(22, 55);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 15);
            this.label6.TabIndex = 52;
            this.label6.Text = "Network Id:";
            // 
            // cbNetworkId
            // 
            this.cbNetworkId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbNetworkId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNetworkId.FormattingEnabled = true;
            this.cbNetworkId.ItemHeight = 15;
            this.cbNetworkId.Location = new System.Drawing.Point(86, 52);
            this.cbNetworkId.Margin = new System.Windows.Forms.Padding(2);
            this.cbNetworkId.Name = "cbNetworkId";
            this.cbNetworkId.Size = new System.Drawing.Size(121, 21);
            this.cbNetworkId.TabIndex = 51;
            this.cbNetworkId.SelectedIndexChanged += new System.EventHandler(this.cbNetworkId_SelectedIndexChanged);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.nudOffset);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.cbxReverseWire);
            this.panelEx1.Controls.Add(this.lbFirmware);
            this.panelEx1.Controls.Add(this.lbCompression);
            this.panelEx1.Controls.Add(this.cbCompression);
            this.panelEx1.Controls.Add(this.nudNumberToAdd);
            this.panelEx1.Controls.Add(this.nudId);
            this.panelEx1.Controls.Add(this.nudLED);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Controls.Add(this.label6);
            this.panelEx1.Controls.Add(this.cbNetworkId);
            this.panelEx1.Controls.Add(this.lbIpAddress);
            this.panelEx1.Controls.Add(this.lbControllerId);
            this.panelEx1.Controls.Add(this.tbIPAddress);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.lblnoToAdd);
            this.panelEx1.Controls.Add(this.bntOk);
            this.panelEx1.Controls.Add(this.btnCancel);
            this.panelEx1.Controls.Add(this.chkMutiple);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(251, 330);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 57;
            // 
            // lbFirmware
            // 
            this.lbFirmware.AutoSize = true;
            // 
            // 
            // 
            this.lbFirmware.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.lbFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFirmware.ForeColor = System.Drawing.Color.Red;
            this.lbFirmware.Location = new System.Drawing.Point(9, 237);
            this.lbFirmware.Name = "lbFirmware";
            this.lbFirmware.Size = new System.Drawing.Size(240, 48);
            this.lbFirmware.TabIndex = 59;
            this.lbFirmware.Text = "Note : This compression mode requires\r\nversion 2.0 or higher firmware on the\r\nSD C" +
                "ard Controller.";
            // 
            // lbCompression
            // 
            this.lbCompression.AutoSize = true;
            // 
            // 
            // 
            this.lbCompression.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.lbCompression.Location = new System.Drawing.Point(9, 188);
            this.lbCompression.Name = "lbCompression";
            this.lbCompression.Size = new System.Drawing.Size(73, 15);
            this.lbCompression.TabIndex = 58;
            this.lbCompression.Text = "Compression :";
            // 
            // cbCompression
            // 
            this.cbCompression.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCompression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompression.FormattingEnabled = true;
            this.cbCompression.ItemHeight = 15;
            this.cbCompression.Location = new System.Drawing.Point(86, 185);
            this.cbCompression.Margin = new System.Windows.Forms.Padding(2);
            this.cbCompression.Name = "cbCompression";
            this.cbCompression.Size = new System.Drawing.Size(156, 21);
            this.cbCompression.TabIndex = 57;
            this.cbCompression.SelectedIndexChanged += new System.EventHandler(this.cbCompression_SelectedIndexChanged);
            // 
            // nudNumberToAdd
            // 
            // 
            // 
            // 
            this.nudNumberToAdd.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudNumberToAdd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.nudNumberToAdd.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.nudNumberToAdd.Location = new System.Drawing.Point(86, 211);
            this.nudNumberToAdd.MaxValue = 255;
            this.nudNumberToAdd.MinValue = 1;
            this.nudNumberToAdd.Name = "nudNumberToAdd";
            this.nudNumberToAdd.ShowUpDown = true;
            this.nudNumberToAdd.Size = new System.Drawing.Size(68, 20);
            this.nudNumberToAdd.TabIndex = 56;
            this.nudNumberToAdd.Value = 1;
            this.nudNumberToAdd.Visible = false;
            // 
            // nudId
            // 
            // 
            // 
            // 
            this.nudId.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudId.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.nudId.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.nudId.Location = new System.Drawing.Point(86, 108);
            this.nudId.MaxValue = 255;
            this.nudId.MinValue = 1;
            this.nudId.Name = "nudId";
            this.nudId.ShowUpDown = true;
            this.nudId.Size = new System.Drawing.Size(68, 20);
            this.nudId.TabIndex = 55;
            this.nudId.Value = 1;
            // 
            // nudLED
            // 
            // 
            // 
            // 
            this.nudLED.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudLED.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.nudLED.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.nudLED.Location = new System.Drawing.Point(86, 160);
            this.nudLED.MaxValue = 255;
            this.nudLED.MinValue = 1;
            this.nudLED.Name = "nudLED";
            this.nudLED.ShowUpDown = true;
            this.nudLED.Size = new System.Drawing.Size(68, 20);
            this.nudLED.TabIndex = 54;
            this.nudLED.Value = 1;
            // 
            // nudOffset
            // 
            // 
            // 
            // 
            this.nudOffset.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudOffset.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.nudOffset.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.nudOffset.Location = new System.Drawing.Point(86, 134);
            this.nudOffset.MaxValue = 255;
            this.nudOffset.MinValue = 1;
            this.nudOffset.Name = "nudOffset";
            this.nudOffset.ShowUpDown = true;
            this.nudOffset.Size = new System.Drawing.Size(68, 20);
            this.nudOffset.TabIndex = 62;
            this.toolTip1.SetToolTip(this.nudOffset, "Pixel Offset - The index of the first pixel for this item.\r\n");
            this.nudOffset.Value = 1;
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.labelX1.Location = new System.Drawing.Point(42, 135);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(38, 15);
            this.labelX1.TabIndex = 61;
            this.labelX1.Text = "Offset :";
            // 
            // AddControllerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(251, 330);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "AddControllerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Controller";
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumberToAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffset)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX lbControllerId;
        private DevComponents.DotNetBar.LabelX label3;
        private DevComponents.DotNetBar.ButtonX bntOk;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevComponents.DotNetBar.LabelX label4;
        private System.Windows.Forms.CheckBox chkMutiple;
        private DevComponents.DotNetBar.LabelX lblnoToAdd;
        private System.Windows.Forms.TextBox tbIPAddress;
        private DevComponents.DotNetBar.LabelX lbIpAddress;
        private DevComponents.DotNetBar.LabelX label6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbNetworkId;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.Editors.IntegerInput nudNumberToAdd;
        private DevComponents.Editors.IntegerInput nudId;
        private DevComponents.Editors.IntegerInput nudLED;
        private DevComponents.DotNetBar.LabelX lbFirmware;
        private DevComponents.DotNetBar.LabelX lbCompression;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCompression;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxReverseWire;
        private DevComponents.Editors.IntegerInput nudOffset;
        private DevComponents.DotNetBar.LabelX labelX1;
    }
}
