using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvodex.Clip.Editor
{
    public partial class ScreenViewUserControl : UserControl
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.slZoom = new DevComponents.DotNetBar.Controls.Slider();
            this.panel1 = new System.Windows.Forms.Panel();
            this.screenView1 = new Lorvodex.Clip.Editor.ScreenView();
            this.bnScreenAutosize = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // panelEx1
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.bnScreenAutosize);
            this.panelEx1.Controls.Add(this.slZoom);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(403, 26);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 10;
            // slZoom
            this.slZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.slZoom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slZoom.Location = new System.Drawing.Point(250, 0);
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
            this.panel1.Controls.Add(this.screenView1);
            this.panel1.Location = new System.Drawing.Point(0, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(403, 275);
            this.panel1.TabIndex = 11;
            // screenView1
            this.screenView1.AutoScroll = true;
            this.screenView1.BackColor = System.Drawing.Color.Black;
            this.screenView1.Location = new System.Drawing.Point(0, 0);
            this.screenView1.master = null;
            this.screenView1.Name = "screenView1";
            this.screenView1.OffscreenRegion = 100;
            this.screenView1.Size = new System.Drawing.Size(281, 258);
            this.screenView1.TabIndex = 0;
            this.screenView1.Text = "screenView1";
            this.screenView1.Zoom = 50F;
            // bnScreenAutosize
            this.bnScreenAutosize.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnScreenAutosize.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnScreenAutosize.Image = global::Lorvodex.Clip.Editor.Properties.Resources.boxlight;
            this.bnScreenAutosize.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.bnScreenAutosize.Location = new System.Drawing.Point(3, 1);
            this.bnScreenAutosize.Name = "bnScreenAutosize";
            this.bnScreenAutosize.Size = new System.Drawing.Size(27, 22);
            this.bnScreenAutosize.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnScreenAutosize.TabIndex = 1;
            this.bnScreenAutosize.Tooltip = "Auto Scale to fit screen";
            this.bnScreenAutosize.Click += new System.EventHandler(this.bnScreenAutosize_Click);
            // ScreenViewUserControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelEx1);
            this.Name = "ScreenViewUserControl";
            this.Size = new System.Drawing.Size(403, 301);
            this.panelEx1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.Slider slZoom;
        private System.Windows.Forms.Panel panel1;
        private ScreenView screenView1;
        private DevComponents.DotNetBar.ButtonX bnScreenAutosize;
    }
}
