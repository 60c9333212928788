namespace LorvoDex.Designer
{
    partial class FrameEditor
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameEditor));
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.label1 = new System.Windows.Forms.Label();
            this.lbFrameNo = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.btnForeColour = new System.Windows.Forms.Button();
            this.btnBackColour = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.colourBar1 = new LorvoDex.Pixel2D.ColourBar();
            this.wireControl1 = new LorvoDex.Pixel2D.PixelLayoutControl();
            this.bnCopyTo = new System.Windows.Forms.Button();
            this.bnDelete = new System.Windows.Forms.Button();
            this.bnPaintMode = new System.Windows.Forms.Button();
            this.bnSelectMode = new System.Windows.Forms.Button();
            this.bnShiftDown = new System.Windows.Forms.Button();
            this.bnShiftRight = new System.Windows.Forms.Button();
            this.bnShiftUp = new System.Windows.Forms.Button();
            this.bnShiftLeft = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnImport = new System.Windows.Forms.Button();
            this.btnPaste = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar1.Location = new System.Drawing.Point(90, 0);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(672, 23);
            this.hScrollBar1.TabIndex = 0;
            this.hScrollBar1.ValueChanged += new System.EventHandler(this.hScrollBar1_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Frame:";
            // 
            // lbFrameNo
            // 
            this.lbFrameNo.AutoSize = true;
            this.lbFrameNo.Location = new System.Drawing.Point(46, 4);
            this.lbFrameNo.Name = "lbFrameNo";
            this.lbFrameNo.Size = new System.Drawing.Size(30, 13);
            this.lbFrameNo.TabIndex = 2;
            this.lbFrameNo.Text = "1/12";
            // 
            // trackBar1
            // 
            this.trackBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBar1.Location = new System.Drawing.Point(768, 0);
            this.trackBar1.Maximum = 100;
            this.trackBar1.Minimum = 1;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(97, 45);
            this.trackBar1.TabIndex = 4;
            this.trackBar1.TickFrequency = 10;
            this.trackBar1.Value = 10;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // btnForeColour
            // 
            this.btnForeColour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnForeColour.Location = new System.Drawing.Point(768, 53);
            this.btnForeColour.Name = "btnForeColour";
            this.btnForeColour.Size = new System.Drawing.Size(27, 21);
            this.btnForeColour.TabIndex = 24;
            this.btnForeColour.UseVisualStyleBackColor = true;
            // 
            // btnBackColour
            // 
            this.btnBackColour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBackColour.Location = new System.Drawing.Point(786, 65);
            this.btnBackColour.Name = "btnBackColour";
            this.btnBackColour.Size = new System.Drawing.Size(22, 21);
            this.btnBackColour.TabIndex = 26;
            this.btnBackColour.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(761, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Colour :";
            // 
            // colourBar1
            // 
            this.colourBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.colourBar1.Location = new System.Drawing.Point(763, 92);
            this.colourBar1.Name = "colourBar1";
            this.colourBar1.Size = new System.Drawing.Size(45, 262);
            this.colourBar1.TabIndex = 27;
            // 
            // wireControl1
            // 
            this.wireControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.wireControl1.AutoScroll = true;
            this.wireControl1.AutoScrollMinSize = new System.Drawing.Size(401, 401);
            this.wireControl1.DisplayColours = false;
            this.wireControl1.DisplayLedId = true;
            this.wireControl1.DisplayWiring = false;
            this.wireControl1.Location = new System.Drawing.Point(0, 23);
            this.wireControl1.Name = "wireControl1";
            this.wireControl1.ScaleFactor = 1F;
            this.wireControl1.Size = new System.Drawing.Size(762, 339);
            this.wireControl1.StatusBarLabel = null;
            this.wireControl1.TabIndex = 28;
            this.wireControl1.Text = "wireControl1";
            // 
            // bnCopyTo
            // 
            this.bnCopyTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnCopyTo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bnCopyTo.Location = new System.Drawing.Point(818, 127);
            this.bnCopyTo.Name = "bnCopyTo";
            this.bnCopyTo.Size = new System.Drawing.Size(60, 24);
            this.bnCopyTo.TabIndex = 29;
            this.bnCopyTo.Text = "Copy To";
            this.bnCopyTo.UseVisualStyleBackColor = true;
            this.bnCopyTo.Click += new System.EventHandler(this.bnCopyTo_Click);
            // 
            // bnDelete
            // 
            this.bnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bnDelete.Location = new System.Drawing.Point(818, 157);
            this.bnDelete.Name = "bnDelete";
            this.bnDelete.Size = new System.Drawing.Size(60, 24);
            this.bnDelete.TabIndex = 30;
            this.bnDelete.Text = "Delete";
            this.bnDelete.UseVisualStyleBackColor = true;
            this.bnDelete.Click += new System.EventHandler(this.bnDelete_Click);
            // 
            // bnPaintMode
            // 
            this.bnPaintMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnPaintMode.BackgroundImage = global::LorvoDex.Designer.Properties.Resources.paint_24;
            this.bnPaintMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bnPaintMode.Location = new System.Drawing.Point(866, 187);
            this.bnPaintMode.Name = "bnPaintMode";
            this.bnPaintMode.Size = new System.Drawing.Size(42, 39);
            this.bnPaintMode.TabIndex = 32;
            this.toolTip1.SetToolTip(this.bnPaintMode, "Paint Mode");
            this.bnPaintMode.UseVisualStyleBackColor = true;
            this.bnPaintMode.Click += new System.EventHandler(this.bnPaintMode_Click);
            // 
            // bnSelectMode
            // 
            this.bnSelectMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnSelectMode.BackgroundImage = global::LorvoDex.Designer.Properties.Resources.hand_32;
            this.bnSelectMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bnSelectMode.Location = new System.Drawing.Point(818, 187);
            this.bnSelectMode.Name = "bnSelectMode";
            this.bnSelectMode.Size = new System.Drawing.Size(42, 39);
            this.bnSelectMode.TabIndex = 31;
            this.toolTip1.SetToolTip(this.bnSelectMode, "Select Mode");
            this.bnSelectMode.UseVisualStyleBackColor = true;
            this.bnSelectMode.Click += new System.EventHandler(this.bnPaintMode_Click);
            // 
            // bnShiftDown
            // 
            this.bnShiftDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnShiftDown.BackgroundImage = global::LorvoDex.Designer.Properties.Resources.Down;
            this.bnShiftDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bnShiftDown.Location = new System.Drawing.Point(866, 35);
            this.bnShiftDown.Name = "bnShiftDown";
            this.bnShiftDown.Size = new System.Drawing.Size(42, 39);
            this.bnShiftDown.TabIndex = 1;
            this.toolTip1.SetToolTip(this.bnShiftDown, "Shift Cells Down");
            this.bnShiftDown.UseVisualStyleBackColor = true;
            this.bnShiftDown.Click += new System.EventHandler(this.bnShiftDown_Click);
            // 
            // bnShiftRight
            // 
            this.bnShiftRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnShiftRight.BackgroundImage = global::LorvoDex.Designer.Properties.Resources.Right;
            this.bnShiftRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bnShiftRight.Location = new System.Drawing.Point(866, 81);
            this.bnShiftRight.Name = "bnShiftRight";
            this.bnShiftRight.Size = new System.Drawing.Size(42, 39);
            this.bnShiftRight.TabIndex = 3;
            this.toolTip1.SetToolTip(this.bnShiftRight, "Shift Cells Right");
            this.bnShiftRight.UseVisualStyleBackColor = true;
            this.bnShiftRight.Click += new System.EventHandler(this.bnShiftRight_Click);
            // 
            // bnShiftUp
            // 
            this.bnShiftUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnShiftUp.BackgroundImage = global::LorvoDex.Designer.Properties.Resources.Up;
            this.bnShiftUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bnShiftUp.Location = new System.Drawing.Point(818, 35);
            this.bnShiftUp.Name = "bnShiftUp";
            this.bnShiftUp.Size = new System.Drawing.Size(42, 39);
            this.bnShiftUp.TabIndex = 0;
            this.toolTip1.SetToolTip(this.bnShiftUp, "Shift Cells Up");
            this.bnShiftUp.UseVisualStyleBackColor = true;
            this.bnShiftUp.Click += new System.EventHandler(this.bnShiftUp_Click);
            // 
            // bnShiftLeft
            // 
            this.bnShiftLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnShiftLeft.BackgroundImage = global::LorvoDex.Designer.Properties.Resources.Left;
            this.bnShiftLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bnShiftLeft.Location = new System.Drawing.Point(818, 82);
            this.bnShiftLeft.Name = "bnShiftLeft";
            this.bnShiftLeft.Size = new System.Drawing.Size(42, 39);
            this.bnShiftLeft.TabIndex = 2;
            this.toolTip1.SetToolTip(this.bnShiftLeft, "Shift Cells Left");
            this.bnShiftLeft.UseVisualStyleBackColor = true;
            this.bnShiftLeft.Click += new System.EventHandler(this.bnShiftLeft_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.Location = new System.Drawing.Point(818, 232);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(42, 39);
            this.btnImport.TabIndex = 35;
            this.toolTip1.SetToolTip(this.btnImport, "Import Image");
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnPaste
            // 
            this.btnPaste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPaste.Image = ((System.Drawing.Image)(resources.GetObject("btnPaste.Image")));
            this.btnPaste.Location = new System.Drawing.Point(818, 277);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(42, 39);
            this.btnPaste.TabIndex = 36;
            this.toolTip1.SetToolTip(this.btnPaste, "Paste from Clipboard");
            this.btnPaste.UseVisualStyleBackColor = true;
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.Location = new System.Drawing.Point(866, 232);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(42, 39);
            this.btnCopy.TabIndex = 37;
            this.toolTip1.SetToolTip(this.btnCopy, "Copy to Clipboard");
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // FrameEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnPaste);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.bnPaintMode);
            this.Controls.Add(this.bnSelectMode);
            this.Controls.Add(this.bnDelete);
            this.Controls.Add(this.bnCopyTo);
            this.Controls.Add(this.wireControl1);
            this.Controls.Add(this.bnShiftDown);
            this.Controls.Add(this.bnShiftRight);
            this.Controls.Add(this.bnShiftUp);
            this.Controls.Add(this.colourBar1);
            this.Controls.Add(this.bnShiftLeft);
            this.Controls.Add(this.btnForeColour);
            this.Controls.Add(this.btnBackColour);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.lbFrameNo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.hScrollBar1);
            this.Name = "FrameEditor";
            this.Size = new System.Drawing.Size(914, 362);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

            }

            #endregion

            private System.Windows.Forms.HScrollBar hScrollBar1;
            private System.Windows.Forms.Label label1;
            private System.Windows.Forms.Label lbFrameNo;
            private System.Windows.Forms.TrackBar trackBar1;
            private LorvoDex.Pixel2D.ColourBar colourBar1;
            private System.Windows.Forms.Button btnForeColour;
            private System.Windows.Forms.Button btnBackColour;
            private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bnShiftRight;
        private System.Windows.Forms.Button bnShiftLeft;
        private System.Windows.Forms.Button bnShiftDown;
        private System.Windows.Forms.Button bnShiftUp;
        private LorvoDex.Pixel2D.PixelLayoutControl wireControl1;
        private System.Windows.Forms.Button bnCopyTo;
        private System.Windows.Forms.Button bnDelete;
        private System.Windows.Forms.Button bnSelectMode;
        private System.Windows.Forms.Button bnPaintMode;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnPaste;
        private System.Windows.Forms.Button btnCopy;
    }
}
