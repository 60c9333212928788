namespace LorvoDex.Visualisation
{
    partial class VisualisationForm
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
            // a form closed before it was ever shown is disposed without FormClosed
            if (instance == this)
                instance = null;
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbLine = new System.Windows.Forms.ToolStripButton();
            this.tsbArch = new System.Windows.Forms.ToolStripButton();
            this.tsbImage = new System.Windows.Forms.ToolStripButton();
            this.tsbPixelGrid = new System.Windows.Forms.ToolStripButton();
            this.tsbMegaTree = new System.Windows.Forms.ToolStripButton();
            this.tsbTalkingFace = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAlignLeft = new System.Windows.Forms.ToolStripButton();
            this.tsbAlignTop = new System.Windows.Forms.ToolStripButton();
            this.tsbSameSize = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBackground = new System.Windows.Forms.ToolStripButton();
            this.tsbCrop = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslSelected = new System.Windows.Forms.ToolStripStatusLabel();
            this.clbItems = new System.Windows.Forms.CheckedListBox();
            this.drawingPanel = new LorvoDex.Visualisation.DrawingPanel();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSelect,
            this.tsbLine,
            this.tsbArch,
            this.tsbImage,
            this.tsbPixelGrid,
            this.tsbMegaTree,
            this.tsbTalkingFace,
            this.toolStripSeparator1,
            this.tsbAlignLeft,
            this.tsbAlignTop,
            this.tsbSameSize,
            this.tsbDelete,
            this.toolStripSeparator2,
            this.tsbBackground,
            this.tsbCrop,
            this.tsbSave});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(984, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // tsbSelect
            // 
            this.tsbSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Text = "Select";
            this.tsbSelect.ToolTipText = "Select, move and resize objects";
            this.tsbSelect.Click += new System.EventHandler(this.tsbSelect_Click);
            // 
            // tsbLine
            // 
            this.tsbLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbLine.Name = "tsbLine";
            this.tsbLine.Text = "Line";
            this.tsbLine.ToolTipText = "Draw a line of bulbs: click each point, ESC or right-click to finish";
            this.tsbLine.Click += new System.EventHandler(this.tsbLine_Click);
            // 
            // tsbArch
            // 
            this.tsbArch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbArch.Name = "tsbArch";
            this.tsbArch.Text = "Arch";
            this.tsbArch.ToolTipText = "Place arches";
            this.tsbArch.Click += new System.EventHandler(this.tsbArch_Click);
            // 
            // tsbImage
            // 
            this.tsbImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbImage.Name = "tsbImage";
            this.tsbImage.Text = "Image";
            this.tsbImage.ToolTipText = "Place an image";
            this.tsbImage.Click += new System.EventHandler(this.tsbImage_Click);
            // 
            // tsbPixelGrid
            // 
            this.tsbPixelGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPixelGrid.Name = "tsbPixelGrid";
            this.tsbPixelGrid.Text = "Pixel Grid";
            this.tsbPixelGrid.ToolTipText = "Place pixel grids";
            this.tsbPixelGrid.Click += new System.EventHandler(this.tsbPixelGrid_Click);
            // 
            // tsbMegaTree
            // 
            this.tsbMegaTree.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMegaTree.Name = "tsbMegaTree";
            this.tsbMegaTree.Text = "Mega Tree";
            this.tsbMegaTree.ToolTipText = "Place mega trees";
            this.tsbMegaTree.Click += new System.EventHandler(this.tsbMegaTree_Click);
            // 
            // tsbTalkingFace
            // 
            this.tsbTalkingFace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbTalkingFace.Name = "tsbTalkingFace";
            this.tsbTalkingFace.Text = "Face";
            this.tsbTalkingFace.ToolTipText = "Place singing faces";
            this.tsbTalkingFace.Click += new System.EventHandler(this.tsbTalkingFace_Click);
            // 
            // tsbAlignLeft
            // 
            this.tsbAlignLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAlignLeft.Name = "tsbAlignLeft";
            this.tsbAlignLeft.Text = "Align Left";
            this.tsbAlignLeft.ToolTipText = "Line up the left edges of the selected objects with the first selected";
            this.tsbAlignLeft.Click += new System.EventHandler(this.tsbAlignLeft_Click);
            // 
            // tsbAlignTop
            // 
            this.tsbAlignTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAlignTop.Name = "tsbAlignTop";
            this.tsbAlignTop.Text = "Align Top";
            this.tsbAlignTop.ToolTipText = "Line up the top edges of the selected objects with the first selected";
            this.tsbAlignTop.Click += new System.EventHandler(this.tsbAlignTop_Click);
            // 
            // tsbSameSize
            // 
            this.tsbSameSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSameSize.Name = "tsbSameSize";
            this.tsbSameSize.Text = "Same Size";
            this.tsbSameSize.ToolTipText = "Give the selected objects the size of the first selected";
            this.tsbSameSize.Click += new System.EventHandler(this.tsbSameSize_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Text = "Delete";
            this.tsbDelete.ToolTipText = "Delete the selected objects";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // tsbBackground
            // 
            this.tsbBackground.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBackground.Name = "tsbBackground";
            this.tsbBackground.Text = "Background";
            this.tsbBackground.ToolTipText = "Background image and brightness";
            this.tsbBackground.Click += new System.EventHandler(this.tsbBackground_Click);
            // 
            // tsbCrop
            // 
            this.tsbCrop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCrop.Name = "tsbCrop";
            this.tsbCrop.Text = "Crop";
            this.tsbCrop.ToolTipText = "Crop the drawing to the background image or to the objects";
            this.tsbCrop.Click += new System.EventHandler(this.tsbCrop_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Text = "Save";
            this.tsbSave.ToolTipText = "Save the visualisation";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus,
            this.tsslSelected});
            this.statusStrip1.Location = new System.Drawing.Point(0, 639);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(984, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // tsslStatus
            // 
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Size = new System.Drawing.Size(769, 17);
            this.tsslStatus.Spring = true;
            this.tsslStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsslSelected
            // 
            this.tsslSelected.Name = "tsslSelected";
            this.tsslSelected.Size = new System.Drawing.Size(200, 17);
            // 
            // clbItems
            // 
            this.clbItems.CheckOnClick = true;
            this.clbItems.Dock = System.Windows.Forms.DockStyle.Left;
            this.clbItems.IntegralHeight = false;
            this.clbItems.Location = new System.Drawing.Point(0, 25);
            this.clbItems.Name = "clbItems";
            this.clbItems.Size = new System.Drawing.Size(160, 614);
            this.clbItems.TabIndex = 2;
            this.clbItems.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbItems_ItemCheck);
            // 
            // drawingPanel
            // 
            this.drawingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drawingPanel.Location = new System.Drawing.Point(160, 25);
            this.drawingPanel.Name = "drawingPanel";
            this.drawingPanel.Size = new System.Drawing.Size(824, 614);
            this.drawingPanel.TabIndex = 3;
            // 
            // VisualisationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.drawingPanel);
            this.Controls.Add(this.clbItems);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Name = "VisualisationForm";
            this.Text = "Visualisation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VisualisationForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VisualisationForm_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VisualisationForm_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ToolStripButton tsbLine;
        private System.Windows.Forms.ToolStripButton tsbArch;
        private System.Windows.Forms.ToolStripButton tsbImage;
        private System.Windows.Forms.ToolStripButton tsbPixelGrid;
        private System.Windows.Forms.ToolStripButton tsbMegaTree;
        private System.Windows.Forms.ToolStripButton tsbTalkingFace;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbAlignLeft;
        private System.Windows.Forms.ToolStripButton tsbAlignTop;
        private System.Windows.Forms.ToolStripButton tsbSameSize;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbBackground;
        private System.Windows.Forms.ToolStripButton tsbCrop;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
        private System.Windows.Forms.ToolStripStatusLabel tsslSelected;
        private System.Windows.Forms.CheckedListBox clbItems;
        internal LorvoDex.Visualisation.DrawingPanel drawingPanel;
    }
}
