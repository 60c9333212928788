namespace ShowPlayer
{
    partial class ShowListControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowListControl));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.cbCloseComms = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.bnAddShow = new DevComponents.DotNetBar.ButtonX();
            this.bnStop = new DevComponents.DotNetBar.ButtonX();
            this.bnRemoveShow = new DevComponents.DotNetBar.ButtonX();
            this.bnPlayManual = new DevComponents.DotNetBar.ButtonX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.Silver;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(3, 31);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(542, 213);
            this.dataGridView1.TabIndex = 6;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.cbCloseComms);
            this.panelEx1.Controls.Add(this.dataGridView1);
            this.panelEx1.Controls.Add(this.bnAddShow);
            this.panelEx1.Controls.Add(this.bnStop);
            this.panelEx1.Controls.Add(this.bnRemoveShow);
            this.panelEx1.Controls.Add(this.bnPlayManual);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(548, 289);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 33;
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.CausesValidation = false;
            this.labelX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX3.Location = new System.Drawing.Point(3, 0);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(542, 30);
            this.labelX3.TabIndex = 34;
            this.labelX3.Text = "List of shows to be used. You can add .sho and .shp files with the Add button below" +
    ".";
            this.labelX3.WordWrap = true;
            // 
            // cbCloseComms
            // 
            this.cbCloseComms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.cbCloseComms.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbCloseComms.CheckSignSize = new System.Drawing.Size(18, 18);
            this.cbCloseComms.Location = new System.Drawing.Point(189, 250);
            this.cbCloseComms.Name = "cbCloseComms";
            this.cbCloseComms.Size = new System.Drawing.Size(170, 36);
            this.cbCloseComms.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.cbCloseComms, new DevComponents.DotNetBar.SuperTooltipInfo("Device stand alone sequences.", "", "Many Lorvodex devices can run basic sequences when not connected to a computer" +
        ". If you want these stand alone sequences to play in-between shows then select t" +
        "his option.  ", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.cbCloseComms.TabIndex = 33;
            this.cbCloseComms.Text = "Allow Device stand alone sequences between shows";
            this.cbCloseComms.CheckValueChanged += new System.EventHandler(this.cbCloseComms_CheckedChanged);
            // 
            // bnAddShow
            // 
            this.bnAddShow.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnAddShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnAddShow.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bnAddShow.Image = global::ShowPlayer.Properties.Resources.video_effects_add;
            this.bnAddShow.Location = new System.Drawing.Point(3, 250);
            this.bnAddShow.Name = "bnAddShow";
            this.bnAddShow.Size = new System.Drawing.Size(87, 36);
            this.superTooltip1.SetSuperTooltip(this.bnAddShow, new DevComponents.DotNetBar.SuperTooltipInfo("Add Show", "", resources.GetString("bnAddShow.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.bnAddShow.TabIndex = 4;
            this.bnAddShow.Text = "Add\r\nShow";
            this.bnAddShow.Click += new System.EventHandler(this.bnAddShow_Click);
            // 
            // bnStop
            // 
            this.bnStop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnStop.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bnStop.Image = global::ShowPlayer.Properties.Resources.stop_32;
            this.bnStop.Location = new System.Drawing.Point(458, 250);
            this.bnStop.Name = "bnStop";
            this.bnStop.Size = new System.Drawing.Size(87, 36);
            this.superTooltip1.SetSuperTooltip(this.bnStop, new DevComponents.DotNetBar.SuperTooltipInfo("Stop Show", "", "Stops the currently playing show.\r\n\r\nNote that if you are running a Schedule an" +
        "other show may start immediatelydepending on your schedule setup.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.bnStop.TabIndex = 19;
            this.bnStop.Text = "Stop";
            this.bnStop.Click += new System.EventHandler(this.bnStop_Click);
            // 
            // bnRemoveShow
            // 
            this.bnRemoveShow.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnRemoveShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnRemoveShow.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bnRemoveShow.Image = global::ShowPlayer.Properties.Resources.video_effects_close;
            this.bnRemoveShow.Location = new System.Drawing.Point(96, 250);
            this.bnRemoveShow.Name = "bnRemoveShow";
            this.bnRemoveShow.Size = new System.Drawing.Size(87, 36);
            this.superTooltip1.SetSuperTooltip(this.bnRemoveShow, new DevComponents.DotNetBar.SuperTooltipInfo("Remove Show", "", "Removes the selected show from the Show Player Project.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.bnRemoveShow.TabIndex = 5;
            this.bnRemoveShow.Text = "Remove Show";
            this.bnRemoveShow.Click += new System.EventHandler(this.bnRemoveShow_Click);
            // 
            // bnPlayManual
            // 
            this.bnPlayManual.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnPlayManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnPlayManual.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bnPlayManual.Image = global::ShowPlayer.Properties.Resources.play_32;
            this.bnPlayManual.Location = new System.Drawing.Point(365, 250);
            this.bnPlayManual.Name = "bnPlayManual";
            this.bnPlayManual.Size = new System.Drawing.Size(87, 36);
            this.superTooltip1.SetSuperTooltip(this.bnPlayManual, new DevComponents.DotNetBar.SuperTooltipInfo("Play Show (Manually)", "", "Manually plays the show that is selected in the list above. If a show is already" +
        " playing, it must be stopped before you can play a show manually.", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.bnPlayManual.TabIndex = 18;
            this.bnPlayManual.Text = "Play";
            this.bnPlayManual.Click += new System.EventHandler(this.bnPlayManual_Click);
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow);
            this.superTooltip1.LicenseKey = "YOUR-LICENSE-KEY";
            // 
            // ShowListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelEx1);
            this.Name = "ShowListControl";
            this.Size = new System.Drawing.Size(548, 289);
            this.VisibleChanged += new System.EventHandler(this.ShowListControl_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX bnRemoveShow;
        private DevComponents.DotNetBar.ButtonX bnAddShow;
        private System.Windows.Forms.DataGridView dataGridView1;
        private DevComponents.DotNetBar.ButtonX bnStop;
        private DevComponents.DotNetBar.ButtonX bnPlayManual;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbCloseComms;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.LabelX labelX3;
    }
}
