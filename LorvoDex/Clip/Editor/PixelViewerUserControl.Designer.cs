namespace Lorvodex.Clip.Editor
{
    partial class PixelViewerUserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.bnScreenAutosize = new DevComponents.DotNetBar.ButtonX();
            this.slRotate = new DevComponents.DotNetBar.Controls.Slider();
            this.bnOutline = new DevComponents.DotNetBar.ButtonX();
            this.slZoom = new DevComponents.DotNetBar.Controls.Slider();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pixelViewer1 = new Lorvodex.Clip.Editor.PixelViewer();
            this.panelEx1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // panelEx1
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.bnScreenAutosize);
            this.panelEx1.Controls.Add(this.slRotate);
            this.panelEx1.Controls.Add(this.bnOutline);
            this.panelEx1.Controls.Add(this.slZoom);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(451, 26);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 18;
            // bnScreenAutosize
            this.bnScreenAutosize.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnScreenAutosize.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnScreenAutosize.Dock = System.Windows.Forms.DockStyle.Left;
            this.bnScreenAutosize.Image = global::Lorvodex.Clip.Editor.Properties.Resources.boxlight;
            this.bnScreenAutosize.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.bnScreenAutosize.Location = new System.Drawing.Point(0, 0);
            this.bnScreenAutosize.Name = "bnScreenAutosize";
            this.bnScreenAutosize.Size = new System.Drawing.Size(27, 26);
            this.bnScreenAutosize.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnScreenAutosize.TabIndex = 3;
            this.bnScreenAutosize.Tooltip = "Auto Scale to fit screen";
            this.bnScreenAutosize.Click += new System.EventHandler(this.bnScreenAutosize_Click);
            // slRotate
            this.slRotate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slRotate.Location = new System.Drawing.Point(33, 3);
            this.slRotate.Maximum = 360;
            this.slRotate.Name = "slRotate";
            this.slRotate.Size = new System.Drawing.Size(150, 23);
            this.slRotate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slRotate.TabIndex = 2;
            this.slRotate.Text = "Rotate";
            this.slRotate.Value = 0;
            this.slRotate.Visible = false;
            this.slRotate.ValueChanged += new System.EventHandler(this.slRotate_ValueChanged);
            // bnOutline
            this.bnOutline.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnOutline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnOutline.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnOutline.Location = new System.Drawing.Point(211, 4);
            this.bnOutline.Name = "bnOutline";
            this.bnOutline.Size = new System.Drawing.Size(75, 19);
            this.bnOutline.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnOutline.TabIndex = 1;
            this.bnOutline.Text = "Outline";
            this.bnOutline.Visible = false;
            this.bnOutline.Click += new System.EventHandler(this.bnOutline_Click);
            // slZoom
            this.slZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.slZoom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slZoom.Location = new System.Drawing.Point(298, 3);
            this.slZoom.Name = "slZoom";
            this.slZoom.Size = new System.Drawing.Size(150, 23);
            this.slZoom.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slZoom.TabIndex = 0;
            this.slZoom.Text = "Scale";
            this.slZoom.Value = 0;
            this.slZoom.ValueChanged += new System.EventHandler(this.slZoom_ValueChanged);
            // panel1
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.DimGray;
            this.panel1.Controls.Add(this.pixelViewer1);
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(451, 412);
            this.panel1.TabIndex = 19;
            // pixelViewer1
            this.pixelViewer1.AutoScroll = true;
            this.pixelViewer1.BackColor = System.Drawing.Color.Black;
            this.pixelViewer1.Location = new System.Drawing.Point(0, 0);
            this.pixelViewer1.Name = "pixelViewer1";
            this.pixelViewer1.ShowLedOutline = true;
            this.pixelViewer1.Size = new System.Drawing.Size(284, 229);
            this.pixelViewer1.TabIndex = 1;
            this.pixelViewer1.Text = "pixelViewer1";
            this.pixelViewer1.Zoom = 5;
            // PixelViewerUserControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelEx1);
            this.Name = "PixelViewerUserControl";
            this.Size = new System.Drawing.Size(451, 439);
            this.panelEx1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX bnOutline;
        private DevComponents.DotNetBar.Controls.Slider slZoom;
        private System.Windows.Forms.Panel panel1;
        private PixelViewer pixelViewer1;
        private DevComponents.DotNetBar.Controls.Slider slRotate;
        private DevComponents.DotNetBar.ButtonX bnScreenAutosize;
    }
}
