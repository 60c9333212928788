namespace LorvoDex.DeviceManager.DeviceScreens {
  partial class InternalClockControl {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.gpClock = new DevComponents.DotNetBar.Controls.GroupPanel();
      this.bnSetClock = new DevComponents.DotNetBar.ButtonX();
      this.tbClock = new System.Windows.Forms.TextBox();
      this.labelX17 = new DevComponents.DotNetBar.LabelX();
      this.lbDiffers = new DevComponents.DotNetBar.LabelX();
      this.gpClock.SuspendLayout();
      this.SuspendLayout();
      // 
      // gpClock
      // 
      this.gpClock.BackColor = System.Drawing.Color.Transparent;
      this.gpClock.CanvasColor = System.Drawing.SystemColors.Control;
      this.gpClock.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.gpClock.Controls.Add(this.lbDiffers);
      this.gpClock.Controls.Add(this.bnSetClock);
      this.gpClock.Controls.Add(this.tbClock);
      this.gpClock.Controls.Add(this.labelX17);
      this.gpClock.DisabledBackColor = System.Drawing.Color.Empty;
      this.gpClock.Location = new System.Drawing.Point(3, 3);
      this.gpClock.Name = "gpClock";
      this.gpClock.Size = new System.Drawing.Size(312, 76);
      this.gpClock.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
      this.gpClock.Style.BackColorGradientAngle = 90;
      this.gpClock.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      this.gpClock.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gpClock.Style.BorderBottomWidth = 1;
      this.gpClock.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      this.gpClock.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gpClock.Style.BorderLeftWidth = 1;
      this.gpClock.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gpClock.Style.BorderRightWidth = 1;
      this.gpClock.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gpClock.Style.BorderTopWidth = 1;
      this.gpClock.Style.CornerDiameter = 4;
      this.gpClock.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
      this.gpClock.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
      this.gpClock.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.gpClock.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
      this.gpClock.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gpClock.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gpClock.TabIndex = 139;
      this.gpClock.Text = "Internal Clock";
      // 
      // bnSetClock
      // 
      this.bnSetClock.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.bnSetClock.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.bnSetClock.Location = new System.Drawing.Point(214, 5);
      this.bnSetClock.Name = "bnSetClock";
      this.bnSetClock.Size = new System.Drawing.Size(75, 23);
      this.bnSetClock.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.bnSetClock.TabIndex = 139;
      this.bnSetClock.Text = "Update Clock";
      this.bnSetClock.Tooltip = "Updates the controller time to match that of the computer.";
      this.bnSetClock.Click += new System.EventHandler(this.bnSetClock_Click);
      // 
      // tbClock
      // 
      this.tbClock.Location = new System.Drawing.Point(93, 6);
      this.tbClock.MaxLength = 10;
      this.tbClock.Name = "tbClock";
      this.tbClock.ReadOnly = true;
      this.tbClock.Size = new System.Drawing.Size(115, 20);
      this.tbClock.TabIndex = 134;
      // 
      // labelX17
      // 
      this.labelX17.AutoSize = true;
      this.labelX17.BackColor = System.Drawing.Color.Transparent;
      this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelX17.Location = new System.Drawing.Point(29, 8);
      this.labelX17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.labelX17.Name = "labelX17";
      this.labelX17.Size = new System.Drawing.Size(59, 15);
      this.labelX17.TabIndex = 138;
      this.labelX17.Text = "Date/Time :";
      // 
      // lbDiffers
      // 
      this.lbDiffers.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lbDiffers.ForeColor = System.Drawing.Color.Red;
      this.lbDiffers.Location = new System.Drawing.Point(3, 31);
      this.lbDiffers.Name = "lbDiffers";
      this.lbDiffers.Size = new System.Drawing.Size(300, 21);
      this.lbDiffers.TabIndex = 140;
      this.lbDiffers.Text = "Different by 13 Seconds";
      this.lbDiffers.TextAlignment = System.Drawing.StringAlignment.Center;
      // 
      // InternalClockControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gpClock);
      this.Name = "InternalClockControl";
      this.Size = new System.Drawing.Size(319, 84);
      this.gpClock.ResumeLayout(false);
      this.gpClock.PerformLayout();
      this.ResumeLayout(false);
    }

    private DevComponents.DotNetBar.Controls.GroupPanel gpClock;
    private DevComponents.DotNetBar.ButtonX bnSetClock;
    private System.Windows.Forms.TextBox tbClock;
    private DevComponents.DotNetBar.LabelX labelX17;
    private DevComponents.DotNetBar.LabelX lbDiffers;
  }
}
