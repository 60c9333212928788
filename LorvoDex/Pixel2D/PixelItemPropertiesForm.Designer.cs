using System;
using System.Windows.Forms;
using System.Drawing;

namespace LorvoDex.Pixel2D
{
    partial class PixelItemPropertiesForm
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
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.bnCancel = new DevComponents.DotNetBar.ButtonX();
            this.bnOk = new DevComponents.DotNetBar.ButtonX();
            this.controllerListControl1 = new LorvoDex.Pixel2D.PixelItemPropertiesControl();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            //
            // panelEx1
            //
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.bnCancel);
            this.panelEx1.Controls.Add(this.bnOk);
            this.panelEx1.Controls.Add(this.controllerListControl1);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(773, 561);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 9;
            this.panelEx1.Text = "panelEx1";
            //
            // bnCancel
            //
            this.bnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.bnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(686, 532);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 23);
            this.bnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bnCancel.TabIndex = 7;
            this.bnCancel.Text = "Cancel";
            //
            // bnOk
            //
            this.bnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.bnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnOk.Location = new System.Drawing.Point(605, 532);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(75, 23);
            this.bnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bnOk.TabIndex = 6;
            this.bnOk.Text = "OK";
            this.bnOk.Click += new System.EventHandler(this.bnOK_Click);
            //
            // controllerListControl1
            //
            this.controllerListControl1.AllowEditName = true;
            this.controllerListControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controllerListControl1.GridHeight = 10;
            this.controllerListControl1.GridWidth = 10;
            this.controllerListControl1.Location = new System.Drawing.Point(0, 0);
            this.controllerListControl1.Modified = false;
            this.controllerListControl1.Name = "controllerListControl1";
            this.controllerListControl1.PixelItemName = "My Pixel Grid";
            this.controllerListControl1.PixelLayout = LorvoDex.Generic.PixelLayout.STRING;
            this.controllerListControl1.Size = new System.Drawing.Size(773, 561);
            this.controllerListControl1.TabIndex = 5;
            this.controllerListControl1.Load += new System.EventHandler(this.controllerListControl1_Load);

            //
            // PixelItemPropertiesForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(773, 561);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.Name = "PixelItemPropertiesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pixel Item";
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private PixelItemPropertiesControl controllerListControl1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX bnCancel;
        private DevComponents.DotNetBar.ButtonX bnOk;
    }
}
