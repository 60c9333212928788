namespace ShowPlayer
{
    partial class ChangeModeForm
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
            this.nNoOfShows = new System.Windows.Forms.NumericUpDown();
            this.lbNoOfShows = new DevComponents.DotNetBar.LabelX();
            this.nInterval = new System.Windows.Forms.NumericUpDown();
            this.lbInterval = new DevComponents.DotNetBar.LabelX();
            this.label1 = new DevComponents.DotNetBar.LabelX();
            this.cbMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.bnManualPlaylist = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.bnCancel = new DevComponents.DotNetBar.ButtonX();
            this.bnOK = new DevComponents.DotNetBar.ButtonX();
            this.lbDesc = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.nNoOfShows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nInterval)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // nNoOfShows
            // 
            this.nNoOfShows.Location = new System.Drawing.Point(120, 134);
            this.nNoOfShows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nNoOfShows.Name = "nNoOfShows";
            this.nNoOfShows.Size = new System.Drawing.Size(48, 20);
            this.nNoOfShows.TabIndex = 33;
            this.nNoOfShows.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbNoOfShows
            // 
            this.lbNoOfShows.AutoSize = true;
            // 
            // 
            // 
            this.lbNoOfShows.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbNoOfShows.Location = new System.Drawing.Point(9, 136);
            this.lbNoOfShows.Name = "lbNoOfShows";
            this.lbNoOfShows.Size = new System.Drawing.Size(93, 15);
            this.lbNoOfShows.TabIndex = 32;
            this.lbNoOfShows.Text = "Shows per Interval";
            // 
            // nInterval
            // 
            this.nInterval.Location = new System.Drawing.Point(120, 107);
            this.nInterval.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nInterval.Name = "nInterval";
            this.nInterval.Size = new System.Drawing.Size(48, 20);
            this.nInterval.TabIndex = 31;
            this.nInterval.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // lbInterval
            // 
            this.lbInterval.AutoSize = true;
            // 
            // 
            // 
            this.lbInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbInterval.Location = new System.Drawing.Point(9, 109);
            this.lbInterval.Name = "lbInterval";
            this.lbInterval.Size = new System.Drawing.Size(87, 15);
            this.lbInterval.TabIndex = 30;
            this.lbInterval.Text = "Interval (Minutes)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            // 
            // 
            // 
            this.label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label1.Location = new System.Drawing.Point(9, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 15);
            this.label1.TabIndex = 29;
            this.label1.Text = "Mode";
            // 
            // cbMode
            // 
            this.cbMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.FormattingEnabled = true;
            this.cbMode.ItemHeight = 15;
            this.cbMode.Items.AddRange(new object[] {
            "Use Scheduler",
            "Play Shows Continuously",
            "Play Shows at a Specified Interval",
            "Manual",
            "Interactive",
            "Play Shows Continuously (With Requests)"});
            this.cbMode.Location = new System.Drawing.Point(43, 8);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(249, 21);
            this.cbMode.TabIndex = 28;
            this.cbMode.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
            // 
            // bnManualPlaylist
            // 
            this.bnManualPlaylist.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnManualPlaylist.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.bnManualPlaylist.Image = global::ShowPlayer.Properties.Resources.playlist;
            this.bnManualPlaylist.Location = new System.Drawing.Point(223, 107);
            this.bnManualPlaylist.Name = "bnManualPlaylist";
            this.bnManualPlaylist.Size = new System.Drawing.Size(78, 34);
            this.bnManualPlaylist.TabIndex = 27;
            this.bnManualPlaylist.Text = "Edit Playlist";
            this.bnManualPlaylist.Click += new System.EventHandler(this.ManualPlaylist_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.lbDesc);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.nNoOfShows);
            this.panelEx1.Controls.Add(this.bnCancel);
            this.panelEx1.Controls.Add(this.lbNoOfShows);
            this.panelEx1.Controls.Add(this.bnOK);
            this.panelEx1.Controls.Add(this.nInterval);
            this.panelEx1.Controls.Add(this.bnManualPlaylist);
            this.panelEx1.Controls.Add(this.lbInterval);
            this.panelEx1.Controls.Add(this.cbMode);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(304, 212);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 34;
            // 
            // bnCancel
            // 
            this.bnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Image = global::ShowPlayer.Properties.Resources.cross;
            this.bnCancel.Location = new System.Drawing.Point(223, 173);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(78, 34);
            this.bnCancel.TabIndex = 0;
            this.bnCancel.Text = "Cancel";
            // 
            // bnOK
            // 
            this.bnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.bnOK.Image = global::ShowPlayer.Properties.Resources.check_mark;
            this.bnOK.Location = new System.Drawing.Point(136, 173);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(78, 34);
            this.bnOK.TabIndex = 1;
            this.bnOK.Text = "OK";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // lbDesc
            // 
            // 
            // 
            // 
            this.lbDesc.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDesc.Location = new System.Drawing.Point(9, 35);
            this.lbDesc.Name = "lbDesc";
            this.lbDesc.Size = new System.Drawing.Size(292, 66);
            this.lbDesc.TabIndex = 34;
            this.lbDesc.Text = "Mode";
            this.lbDesc.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lbDesc.WordWrap = true;
            // 
            // ChangeModeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new System.Drawing.Size(304, 212);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeModeForm";
            this.Text = "Change Mode";
            ((System.ComponentModel.ISupportInitialize)(this.nNoOfShows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nInterval)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
