namespace LorvoDex.Designer.PixelEffects
{
    partial class MegaTreeRotateForm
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
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.cbOutline = new System.Windows.Forms.CheckBox();
            this.bnResetView = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tbRotateY = new System.Windows.Forms.TrackBar();
            this.label13 = new System.Windows.Forms.Label();
            this.tbRotateX = new System.Windows.Forms.TrackBar();
            this.tbZoom = new System.Windows.Forms.TrackBar();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRotateY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRotateX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZoom)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.cbOutline);
            this.panelEx1.Controls.Add(this.bnResetView);
            this.panelEx1.Controls.Add(this.label12);
            this.panelEx1.Controls.Add(this.label14);
            this.panelEx1.Controls.Add(this.tbRotateY);
            this.panelEx1.Controls.Add(this.label13);
            this.panelEx1.Controls.Add(this.tbRotateX);
            this.panelEx1.Controls.Add(this.tbZoom);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(166, 166);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // cbOutline
            // 
            this.cbOutline.AutoSize = true;
            this.cbOutline.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbOutline.Location = new System.Drawing.Point(6, 142);
            this.cbOutline.Name = "cbOutline";
            this.cbOutline.Size = new System.Drawing.Size(59, 17);
            this.cbOutline.TabIndex = 47;
            this.cbOutline.Text = "Outline";
            this.cbOutline.UseVisualStyleBackColor = true;
            this.cbOutline.CheckedChanged += new System.EventHandler(this.cbOutline_CheckedChanged);
            // 
            // bnResetView
            // 
            this.bnResetView.Location = new System.Drawing.Point(98, 138);
            this.bnResetView.Name = "bnResetView";
            this.bnResetView.Size = new System.Drawing.Size(49, 23);
            this.bnResetView.TabIndex = 47;
            this.bnResetView.Text = "Reset";
            this.bnResetView.UseVisualStyleBackColor = true;
            this.bnResetView.Click += new System.EventHandler(this.bnResetView_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 13);
            this.label12.TabIndex = 47;
            this.label12.Text = "Zoom :";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(4, 96);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 13);
            this.label14.TabIndex = 49;
            this.label14.Text = "Rotate Y Axis :";
            // 
            // tbRotateY
            // 
            this.tbRotateY.AutoSize = false;
            this.tbRotateY.Location = new System.Drawing.Point(7, 112);
            this.tbRotateY.Maximum = 360;
            this.tbRotateY.Minimum = -360;
            this.tbRotateY.Name = "tbRotateY";
            this.tbRotateY.Size = new System.Drawing.Size(149, 19);
            this.tbRotateY.TabIndex = 20;
            this.tbRotateY.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbRotateY.ValueChanged += new System.EventHandler(this.tbRotateX_ValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(4, 58);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 13);
            this.label13.TabIndex = 48;
            this.label13.Text = "Rotate X Axis :";
            // 
            // tbRotateX
            // 
            this.tbRotateX.AutoSize = false;
            this.tbRotateX.Location = new System.Drawing.Point(7, 74);
            this.tbRotateX.Maximum = 360;
            this.tbRotateX.Minimum = -360;
            this.tbRotateX.Name = "tbRotateX";
            this.tbRotateX.Size = new System.Drawing.Size(149, 19);
            this.tbRotateX.TabIndex = 19;
            this.tbRotateX.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbRotateX.ValueChanged += new System.EventHandler(this.tbRotateX_ValueChanged);
            // 
            // tbZoom
            // 
            this.tbZoom.Location = new System.Drawing.Point(6, 23);
            this.tbZoom.Maximum = 100;
            this.tbZoom.Minimum = 1;
            this.tbZoom.Name = "tbZoom";
            this.tbZoom.Size = new System.Drawing.Size(150, 45);
            this.tbZoom.TabIndex = 5;
            this.tbZoom.TickFrequency = 10;
            this.tbZoom.Value = 10;
            this.tbZoom.ValueChanged += new System.EventHandler(this.tbZoom_ValueChanged);
            // 
            // MegaTreeRotateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(166, 166);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MegaTreeRotateForm";
            this.Text = "MegaTree Rotate / Zoom";
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRotateY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRotateX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZoom)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.CheckBox cbOutline;
        private System.Windows.Forms.Button bnResetView;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TrackBar tbRotateY;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TrackBar tbRotateX;
        private System.Windows.Forms.TrackBar tbZoom;
    }
}
