namespace ShowPlayer
{
    partial class ShowSelectForm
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
            this.label2 = new DevComponents.DotNetBar.LabelX();
            this.label1 = new DevComponents.DotNetBar.LabelX();
            this.lbSelectedShows = new System.Windows.Forms.ListBox();
            this.bnDeselect = new DevComponents.DotNetBar.ButtonX();
            this.bnSelect = new DevComponents.DotNetBar.ButtonX();
            this.lbAllShows = new System.Windows.Forms.ListBox();
            this.lbPlaylistDuration = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.bnOK = new DevComponents.DotNetBar.ButtonX();
            this.bnCancel = new DevComponents.DotNetBar.ButtonX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label2.Location = new System.Drawing.Point(412, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 15);
            this.label2.TabIndex = 11;
            this.label2.Text = "Playlist :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 15);
            this.label1.TabIndex = 10;
            this.label1.Text = "Available Shows:";
            // 
            // lbSelectedShows
            // 
            this.lbSelectedShows.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbSelectedShows.FormattingEnabled = true;
            this.lbSelectedShows.Location = new System.Drawing.Point(412, 35);
            this.lbSelectedShows.Name = "lbSelectedShows";
            this.lbSelectedShows.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbSelectedShows.Size = new System.Drawing.Size(298, 355);
            this.lbSelectedShows.TabIndex = 9;
            this.lbSelectedShows.SelectedIndexChanged += new System.EventHandler(this.lbAllShows_SelectedIndexChanged);
            // 
            // bnDeselect
            // 
            this.bnDeselect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnDeselect.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnDeselect.Enabled = false;
            this.bnDeselect.Image = global::ShowPlayer.Properties.Resources.arrow_left;
            this.bnDeselect.Location = new System.Drawing.Point(308, 123);
            this.bnDeselect.Name = "bnDeselect";
            this.bnDeselect.Size = new System.Drawing.Size(98, 50);
            this.superTooltip1.SetSuperTooltip(this.bnDeselect, new DevComponents.DotNetBar.SuperTooltipInfo("Remove from playlist", "", "Removes the selected shows from your playlist", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.bnDeselect.TabIndex = 8;
            this.bnDeselect.Text = "Remove\r\nfrom \r\nplaylist";
            this.bnDeselect.Click += new System.EventHandler(this.bnDeselect_Click);
            // 
            // bnSelect
            // 
            this.bnSelect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnSelect.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnSelect.Enabled = false;
            this.bnSelect.Image = global::ShowPlayer.Properties.Resources.arrow_right;
            this.bnSelect.Location = new System.Drawing.Point(308, 67);
            this.bnSelect.Name = "bnSelect";
            this.bnSelect.Size = new System.Drawing.Size(98, 50);
            this.superTooltip1.SetSuperTooltip(this.bnSelect, new DevComponents.DotNetBar.SuperTooltipInfo("Add to playlist", "", "Adds the selected shows to your playlist.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.bnSelect.TabIndex = 7;
            this.bnSelect.Text = "Add\r\nto\r\nplaylist";
            this.bnSelect.Click += new System.EventHandler(this.bnSelect_Click);
            // 
            // lbAllShows
            // 
            this.lbAllShows.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbAllShows.FormattingEnabled = true;
            this.lbAllShows.Location = new System.Drawing.Point(4, 35);
            this.lbAllShows.Name = "lbAllShows";
            this.lbAllShows.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbAllShows.Size = new System.Drawing.Size(298, 355);
            this.superTooltip1.SetSuperTooltip(this.lbAllShows, new DevComponents.DotNetBar.SuperTooltipInfo("Available Shows", "", "This is a list of all shows available in your project. You can  add additional shows via the Shows tab in the main editor.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.lbAllShows.TabIndex = 6;
            this.lbAllShows.SelectedIndexChanged += new System.EventHandler(this.lbAllShows_SelectedIndexChanged);
            // 
            // lbPlaylistDuration
            // 
            this.lbPlaylistDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbPlaylistDuration.AutoSize = true;
            this.lbPlaylistDuration.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbPlaylistDuration.Location = new System.Drawing.Point(412, 396);
            this.lbPlaylistDuration.Name = "lbPlaylistDuration";
            this.lbPlaylistDuration.Size = new System.Drawing.Size(111, 15);
            this.lbPlaylistDuration.TabIndex = 14;
            this.lbPlaylistDuration.Text = "Playlist duration 00:00";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.bnOK);
            this.panelEx1.Controls.Add(this.lbPlaylistDuration);
            this.panelEx1.Controls.Add(this.bnCancel);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.lbSelectedShows);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.lbAllShows);
            this.panelEx1.Controls.Add(this.bnDeselect);
            this.panelEx1.Controls.Add(this.bnSelect);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(716, 435);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 15;
            // 
            // bnOK
            // 
            this.bnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnOK.Image = global::ShowPlayer.Properties.Resources.check_mark;
            this.bnOK.Location = new System.Drawing.Point(540, 398);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(84, 34);
            this.bnOK.TabIndex = 13;
            this.bnOK.Text = "OK";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnCancel
            // 
            this.bnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Image = global::ShowPlayer.Properties.Resources.cross;
            this.bnCancel.Location = new System.Drawing.Point(630, 398);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(84, 34);
            this.bnCancel.TabIndex = 12;
            this.bnCancel.Text = "Cancel";
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Gray);
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // ShowSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new System.Drawing.Size(716, 435);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.Name = "ShowSelectForm";
            this.Text = "Show Selection";
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.LabelX label2;
        private DevComponents.DotNetBar.LabelX label1;
        private System.Windows.Forms.ListBox lbSelectedShows;
        private DevComponents.DotNetBar.ButtonX bnDeselect;
        private DevComponents.DotNetBar.ButtonX bnSelect;
        private System.Windows.Forms.ListBox lbAllShows;
        private DevComponents.DotNetBar.ButtonX bnCancel;
        private DevComponents.DotNetBar.ButtonX bnOK;
        private DevComponents.DotNetBar.LabelX lbPlaylistDuration;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
    }
}
