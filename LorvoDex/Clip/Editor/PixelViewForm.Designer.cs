using DevComponents.DotNetBar;
namespace Lorvodex.Clip.Editor
{
    partial class PixelViewForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PixelViewer pixelViewer1;
        private System.Windows.Forms.Panel panel1;
        private PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.Slider slZoom;
        private DevComponents.DotNetBar.ButtonX bnOutline;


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
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.bnOutline = new DevComponents.DotNetBar.ButtonX();
            this.slZoom = new DevComponents.DotNetBar.Controls.Slider();
            this.pixelViewer1 = new Lorvodex.Clip.Editor.PixelViewer();
            this.panel1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.DimGray;
            this.panel1.Controls.Add(this.pixelViewer1);
            this.panel1.Location = new System.Drawing.Point(0, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(284, 227);
            this.panel1.TabIndex = 2;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.bnOutline);
            this.panelEx1.Controls.Add(this.slZoom);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(284, 26);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 2;
            // 
            // bnOutline
            // 
            this.bnOutline.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnOutline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnOutline.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnOutline.Location = new System.Drawing.Point(44, 4);
            this.bnOutline.Name = "bnOutline";
            this.bnOutline.Size = new System.Drawing.Size(75, 19);
            this.bnOutline.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnOutline.TabIndex = 1;
            this.bnOutline.Text = "Outline";
            this.bnOutline.Click += new System.EventHandler(this.bnOutline_Click);
            // 
            // slZoom
            // 
            this.slZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.slZoom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slZoom.Location = new System.Drawing.Point(131, 3);
            this.slZoom.Name = "slZoom";
            this.slZoom.Size = new System.Drawing.Size(150, 23);
            this.slZoom.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slZoom.TabIndex = 0;
            this.slZoom.Text = "Scale";
            this.slZoom.Value = 0;
            this.slZoom.ValueChanged += new System.EventHandler(this.slZoom_ValueChanged);
            // 
            // pixelViewer1
            // 
            this.pixelViewer1.AutoScroll = true;
            this.pixelViewer1.BackColor = System.Drawing.Color.Black;
            this.pixelViewer1.Location = new System.Drawing.Point(0, 0);
            this.pixelViewer1.Name = "pixelViewer1";
            this.pixelViewer1.ShowLedOutline = true;
            this.pixelViewer1.Size = new System.Drawing.Size(284, 229);
            this.pixelViewer1.TabIndex = 1;
            this.pixelViewer1.Text = "pixelViewer1";
            this.pixelViewer1.Zoom = 5;
            // 
            // PixelViewForm
            // 
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "PixelViewForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panel1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
