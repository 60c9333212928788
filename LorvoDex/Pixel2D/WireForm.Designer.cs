namespace LorvoDex.Pixel2D
{
    partial class WireForm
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
            this.trkZoom = new System.Windows.Forms.TrackBar();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chkShowIDs = new System.Windows.Forms.CheckBox();
            this.cbxManualLogicalOrder = new System.Windows.Forms.CheckBox();
            this.bnSpaceVertical = new System.Windows.Forms.Button();
            this.bnSpaceHorizontal = new System.Windows.Forms.Button();
            this.bnHorizontalAlign = new System.Windows.Forms.Button();
            this.bnAlignVertical = new System.Windows.Forms.Button();
            this.btnAutoWire = new System.Windows.Forms.Button();
            this.btnConfigure = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tssLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bnExport = new System.Windows.Forms.Button();
            this.bnImport = new System.Windows.Forms.Button();
            this.bnWebCamScan = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnUndoLastRewire = new System.Windows.Forms.Button();
            this.btnRewire = new System.Windows.Forms.Button();
            this.wireControl1 = new LorvoDex.Pixel2D.PixelLayoutControl();
            ((System.ComponentModel.ISupportInitialize)(this.trkZoom)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // trkZoom
            // 
            this.trkZoom.Location = new System.Drawing.Point(5, 8);
            this.trkZoom.Maximum = 100;
            this.trkZoom.Minimum = 1;
            this.trkZoom.Name = "trkZoom";
            this.trkZoom.Size = new System.Drawing.Size(104, 45);
            this.trkZoom.TabIndex = 1;
            this.trkZoom.TickFrequency = 10;
            this.toolTip1.SetToolTip(this.trkZoom, "Zoom Pixel Grid In/Out ");
            this.trkZoom.Value = 10;
            this.trkZoom.ValueChanged += new System.EventHandler(this.trkZoom_ValueChanged);
            // 
            // chkShowIDs
            // 
            this.chkShowIDs.AutoSize = true;
            this.chkShowIDs.Location = new System.Drawing.Point(10, 59);
            this.chkShowIDs.Name = "chkShowIDs";
            this.chkShowIDs.Size = new System.Drawing.Size(87, 17);
            this.chkShowIDs.TabIndex = 6;
            this.chkShowIDs.Text = "Show Labels";
            this.toolTip1.SetToolTip(this.chkShowIDs, "Displays Controller and LED identity\r\non the screen.");
            this.chkShowIDs.UseVisualStyleBackColor = true;
            this.chkShowIDs.CheckedChanged += new System.EventHandler(this.chkShowIDs_CheckedChanged);
            // 
            // cbxManualLogicalOrder
            // 
            this.cbxManualLogicalOrder.Location = new System.Drawing.Point(5, 463);
            this.cbxManualLogicalOrder.Name = "cbxManualLogicalOrder";
            this.cbxManualLogicalOrder.Size = new System.Drawing.Size(107, 40);
            this.cbxManualLogicalOrder.TabIndex = 16;
            this.cbxManualLogicalOrder.Text = "Order pixels by Logical Layout";
            this.toolTip1.SetToolTip(this.cbxManualLogicalOrder, "Order Left to Right, Top to Bottom rather than by actual wiring configuration,");
            this.cbxManualLogicalOrder.UseVisualStyleBackColor = true;
            this.cbxManualLogicalOrder.Visible = false;
            // 
            // bnSpaceVertical
            // 
            this.bnSpaceVertical.Image = global::LorvoDex.Pixel2D.Properties.Resources.space_vert;
            this.bnSpaceVertical.Location = new System.Drawing.Point(47, 428);
            this.bnSpaceVertical.Name = "bnSpaceVertical";
            this.bnSpaceVertical.Size = new System.Drawing.Size(36, 29);
            this.bnSpaceVertical.TabIndex = 20;
            this.bnSpaceVertical.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.bnSpaceVertical, "Equally space vertically. Each click increases spacing.");
            this.bnSpaceVertical.UseVisualStyleBackColor = true;
            this.bnSpaceVertical.Click += new System.EventHandler(this.bnSpaceVertical_Click);
            // 
            // bnSpaceHorizontal
            // 
            this.bnSpaceHorizontal.Image = global::LorvoDex.Pixel2D.Properties.Resources.space_horiz;
            this.bnSpaceHorizontal.Location = new System.Drawing.Point(5, 428);
            this.bnSpaceHorizontal.Name = "bnSpaceHorizontal";
            this.bnSpaceHorizontal.Size = new System.Drawing.Size(36, 29);
            this.bnSpaceHorizontal.TabIndex = 19;
            this.bnSpaceHorizontal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.bnSpaceHorizontal, "Equally space horizontally. Each click increases spacing.");
            this.bnSpaceHorizontal.UseVisualStyleBackColor = true;
            this.bnSpaceHorizontal.Click += new System.EventHandler(this.bnSpaceHorizontal_Click);
            // 
            // bnHorizontalAlign
            // 
            this.bnHorizontalAlign.Image = global::LorvoDex.Pixel2D.Properties.Resources.align_left;
            this.bnHorizontalAlign.Location = new System.Drawing.Point(47, 397);
            this.bnHorizontalAlign.Name = "bnHorizontalAlign";
            this.bnHorizontalAlign.Size = new System.Drawing.Size(36, 29);
            this.bnHorizontalAlign.TabIndex = 18;
            this.bnHorizontalAlign.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.bnHorizontalAlign, "Align Left Of Pixels");
            this.bnHorizontalAlign.UseVisualStyleBackColor = true;
            this.bnHorizontalAlign.Click += new System.EventHandler(this.bnHorizontalAlign_Click);
            // 
            // bnAlignVertical
            // 
            this.bnAlignVertical.Image = global::LorvoDex.Pixel2D.Properties.Resources.align_top;
            this.bnAlignVertical.Location = new System.Drawing.Point(5, 397);
            this.bnAlignVertical.Name = "bnAlignVertical";
            this.bnAlignVertical.Size = new System.Drawing.Size(36, 29);
            this.bnAlignVertical.TabIndex = 17;
            this.bnAlignVertical.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.bnAlignVertical, "Align Tops of Pixels");
            this.bnAlignVertical.UseVisualStyleBackColor = true;
            this.bnAlignVertical.Click += new System.EventHandler(this.bnAlignVertical_Click);
            // 
            // btnAutoWire
            // 
            this.btnAutoWire.Image = global::LorvoDex.Pixel2D.Properties.Resources.magic_32;
            this.btnAutoWire.Location = new System.Drawing.Point(5, 126);
            this.btnAutoWire.Name = "btnAutoWire";
            this.btnAutoWire.Size = new System.Drawing.Size(107, 42);
            this.btnAutoWire.TabIndex = 3;
            this.btnAutoWire.Text = "Automatic Rewire";
            this.btnAutoWire.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnAutoWire, "Automatically rewires the grid, either horizontally or vertically\r\nfrom the specified starting point.");
            this.btnAutoWire.UseVisualStyleBackColor = true;
            this.btnAutoWire.Click += new System.EventHandler(this.btnAutoWire_Click);
            // 
            // btnConfigure
            // 
            this.btnConfigure.Image = global::LorvoDex.Pixel2D.Properties.Resources.edit;
            this.btnConfigure.Location = new System.Drawing.Point(5, 82);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Size = new System.Drawing.Size(107, 42);
            this.btnConfigure.TabIndex = 4;
            this.btnConfigure.Text = "Configure";
            this.btnConfigure.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnConfigure, "Display the Controller Configuration for this Pixel Grid");
            this.btnConfigure.UseVisualStyleBackColor = true;
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 570);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(936, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tssLabel
            // 
            this.tssLabel.Name = "tssLabel";
            this.tssLabel.Size = new System.Drawing.Size(921, 17);
            this.tssLabel.Spring = true;
            this.tssLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 550);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(488, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "This screen allows you to specify how the LED\'s in the Pixel Grid will be physica" +
                "lly wired to Controllers. ";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.bnSpaceVertical);
            this.panel1.Controls.Add(this.bnSpaceHorizontal);
            this.panel1.Controls.Add(this.bnHorizontalAlign);
            this.panel1.Controls.Add(this.bnAlignVertical);
            this.panel1.Controls.Add(this.cbxManualLogicalOrder);
            this.panel1.Controls.Add(this.bnExport);
            this.panel1.Controls.Add(this.bnImport);
            this.panel1.Controls.Add(this.bnWebCamScan);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.trkZoom);
            this.panel1.Controls.Add(this.btnAutoWire);
            this.panel1.Controls.Add(this.btnUndoLastRewire);
            this.panel1.Controls.Add(this.btnConfigure);
            this.panel1.Controls.Add(this.btnRewire);
            this.panel1.Controls.Add(this.chkShowIDs);
            this.panel1.Location = new System.Drawing.Point(817, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(119, 544);
            this.panel1.TabIndex = 12;
            // 
            // bnExport
            // 
            this.bnExport.Image = global::LorvoDex.Pixel2D.Properties.Resources.export;
            this.bnExport.Location = new System.Drawing.Point(5, 349);
            this.bnExport.Name = "bnExport";
            this.bnExport.Size = new System.Drawing.Size(107, 42);
            this.bnExport.TabIndex = 15;
            this.bnExport.Text = "Export Layout";
            this.bnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bnExport.UseVisualStyleBackColor = true;
            this.bnExport.Click += new System.EventHandler(this.bnExport_Click);
            // 
            // bnImport
            // 
            this.bnImport.Image = global::LorvoDex.Pixel2D.Properties.Resources.import;
            this.bnImport.Location = new System.Drawing.Point(5, 306);
            this.bnImport.Name = "bnImport";
            this.bnImport.Size = new System.Drawing.Size(107, 42);
            this.bnImport.TabIndex = 14;
            this.bnImport.Text = "Import Layout";
            this.bnImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bnImport.UseVisualStyleBackColor = true;
            this.bnImport.Click += new System.EventHandler(this.bnImport_Click);
            // 
            // bnWebCamScan
            // 
            this.bnWebCamScan.Image = global::LorvoDex.Pixel2D.Properties.Resources.webcam;
            this.bnWebCamScan.Location = new System.Drawing.Point(3, 262);
            this.bnWebCamScan.Name = "bnWebCamScan";
            this.bnWebCamScan.Size = new System.Drawing.Size(107, 42);
            this.bnWebCamScan.TabIndex = 13;
            this.bnWebCamScan.Text = "Webcam Scan";
            this.bnWebCamScan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bnWebCamScan.UseVisualStyleBackColor = true;
            this.bnWebCamScan.Click += new System.EventHandler(this.bnWebcam_Click);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(3, 509);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(107, 28);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "OK";
            this.btnOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Zoom In/Out";
            // 
            // btnUndoLastRewire
            // 
            this.btnUndoLastRewire.Enabled = false;
            this.btnUndoLastRewire.Image = global::LorvoDex.Pixel2D.Properties.Resources.reload_24;
            this.btnUndoLastRewire.Location = new System.Drawing.Point(5, 218);
            this.btnUndoLastRewire.Name = "btnUndoLastRewire";
            this.btnUndoLastRewire.Size = new System.Drawing.Size(107, 42);
            this.btnUndoLastRewire.TabIndex = 10;
            this.btnUndoLastRewire.Text = "Undo Last Rewire";
            this.btnUndoLastRewire.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUndoLastRewire.UseVisualStyleBackColor = true;
            this.btnUndoLastRewire.Click += new System.EventHandler(this.btnUndoLastRewire_Click);
            // 
            // btnRewire
            // 
            this.btnRewire.Image = global::LorvoDex.Pixel2D.Properties.Resources.hand_32;
            this.btnRewire.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRewire.Location = new System.Drawing.Point(5, 174);
            this.btnRewire.Name = "btnRewire";
            this.btnRewire.Size = new System.Drawing.Size(107, 42);
            this.btnRewire.TabIndex = 9;
            this.btnRewire.Text = "Manual Rewire";
            this.btnRewire.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRewire.UseVisualStyleBackColor = true;
            this.btnRewire.Click += new System.EventHandler(this.btnRewire_Click);
            // 
            // wireControl1
            // 
            this.wireControl1.AllowMove = true;
            this.wireControl1.AllowSelect = true;
            this.wireControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.wireControl1.AutoScroll = true;
            this.wireControl1.AutoScrollMinSize = new System.Drawing.Size(401, 401);
            this.wireControl1.DisplayColours = false;
            this.wireControl1.DisplayLedId = true;
            this.wireControl1.DisplayWiring = false;
            this.wireControl1.Location = new System.Drawing.Point(3, 3);
            this.wireControl1.Name = "wireControl1";
            this.wireControl1.ScaleFactor = 1F;
            this.wireControl1.ScaleToFit = false;
            this.wireControl1.Size = new System.Drawing.Size(808, 539);
            this.wireControl1.StatusBarLabel = null;
            this.wireControl1.TabIndex = 0;
            this.wireControl1.UserSettings = "";
            // 
            // WireForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(936, 592);
            this.Controls.Add(this.wireControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "WireForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pixel Grid Wiring";
            ((System.ComponentModel.ISupportInitialize)(this.trkZoom)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PixelLayoutControl wireControl1;
        private System.Windows.Forms.TrackBar trkZoom;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnAutoWire;
        private System.Windows.Forms.Button btnConfigure;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.CheckBox chkShowIDs;
        private System.Windows.Forms.Button btnRewire;
        private System.Windows.Forms.Button btnUndoLastRewire;
        private System.Windows.Forms.Label label1;

        public int GridWidth
        {
            get
            {
                return this.ledWidth;
            }
        }

        public int GridHeight
        {
            get
            {
                return this.ledHeight;
            }
        }
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ToolStripStatusLabel tssLabel;
        private System.Windows.Forms.Button bnWebCamScan;
        private System.Windows.Forms.Button bnExport;
        private System.Windows.Forms.Button bnImport;
        private System.Windows.Forms.CheckBox cbxManualLogicalOrder;
        private System.Windows.Forms.Button bnSpaceHorizontal;
        private System.Windows.Forms.Button bnHorizontalAlign;
        private System.Windows.Forms.Button bnAlignVertical;
        private System.Windows.Forms.Button bnSpaceVertical;
    }
}
