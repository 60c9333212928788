/*
 * Reorders a pixel item's pixels into a chosen wiring path and then has the item reassign its
 * channels. The radio buttons pick the starting corner and whether runs follow rows or columns.
 * Rewire groups the pixels into runs, orders the runs and the pixels within each run, and writes
 * the result back before calling AssignToChannels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Show;

namespace LorvoDex.Pixel2D
{
    /// <summary>
    /// Rewires every pixel of an item in one go: the pixels are put in wiring order, row by row or
    /// column by column from a chosen corner, straight or zig-zag (each row or column running back
    /// the other way), and the controller channels are then handed out in that order.
    /// </summary>
    public class AutoRewireForm : Form
    {
        private PixelItem pixelItem;

        private GroupBox grpStart;
        private RadioButton rbTopLeft;
        private RadioButton rbTopRight;
        private RadioButton rbBottomLeft;
        private RadioButton rbBottomRight;
        private GroupBox grpDirection;
        private RadioButton rbRows;
        private RadioButton rbColumns;
        private CheckBox chkZigZag;
        private Label lblSize;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Width and height only feed the label. The wiring order comes from the pixels' own X and
        /// Y.
        /// </summary>
        public AutoRewireForm(int width, int height, PixelItem pixelItem)
        {
            InitializeComponent();
            this.pixelItem = pixelItem;
            lblSize.Text = "Layout: " + width.ToString() + " x " + height.ToString() + ", " + pixelItem.NumberOfPixels.ToString() + " pixels on " + pixelItem.controllers.Count.ToString() + " controller(s)";
        }

        /// <summary>
        /// Puts the pixels in wiring order and assigns the channels. Pixels that share a row (same
        /// Y) or column (same X) form one run.
        /// </summary>
        private void Rewire()
        {
            bool byColumns = rbColumns.Checked;
            bool startRight = rbTopRight.Checked || rbBottomRight.Checked;
            bool startBottom = rbBottomLeft.Checked || rbBottomRight.Checked;
            Func<Pixel, int> major = byColumns ? (Func<Pixel, int>)(p => p.X) : (p => p.Y);
            Func<Pixel, int> minor = byColumns ? (Func<Pixel, int>)(p => p.Y) : (p => p.X);
            // Along rows, a bottom start reverses the order of the rows and a right start reverses
            // each row. Along columns the two roles swap.
            bool majorReverse = byColumns ? startRight : startBottom;
            bool minorReverse = byColumns ? startBottom : startRight;

            var runs = pixelItem.Pixels.GroupBy(major).OrderBy(g => g.Key).ToList();
            if (majorReverse)
                runs.Reverse();

            List<Pixel> ordered = new List<Pixel>();
            for (int i = 0; i < runs.Count; i++)
            {
                var run = runs[i].OrderBy(minor).ToList();
                // Zig-zag flips every second run on top of the corner's flip. For a 3 by 2 grid
                // from the top left along rows: (0,0), (1,0), (2,0), then (2,1), (1,1), (0,1).
                if (minorReverse ^ (chkZigZag.Checked && (i % 2) == 1))
                    run.Reverse();
                ordered.AddRange(run);
            }

            // The list is replaced before AssignToChannels so the channels follow the new order.
            pixelItem.Pixels = ordered;
            pixelItem.AssignToChannels();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Rewire();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.grpStart = new GroupBox();
            this.rbTopLeft = new RadioButton();
            this.rbTopRight = new RadioButton();
            this.rbBottomLeft = new RadioButton();
            this.rbBottomRight = new RadioButton();
            this.grpDirection = new GroupBox();
            this.rbRows = new RadioButton();
            this.rbColumns = new RadioButton();
            this.chkZigZag = new CheckBox();
            this.lblSize = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.grpStart.SuspendLayout();
            this.grpDirection.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpStart
            // 
            this.grpStart.Controls.Add(this.rbTopLeft);
            this.grpStart.Controls.Add(this.rbTopRight);
            this.grpStart.Controls.Add(this.rbBottomLeft);
            this.grpStart.Controls.Add(this.rbBottomRight);
            this.grpStart.Location = new System.Drawing.Point(12, 32);
            this.grpStart.Name = "grpStart";
            this.grpStart.Size = new System.Drawing.Size(250, 72);
            this.grpStart.TabIndex = 0;
            this.grpStart.TabStop = false;
            this.grpStart.Text = "First pixel";
            // 
            // rbTopLeft
            // 
            this.rbTopLeft.Checked = true;
            this.rbTopLeft.Location = new System.Drawing.Point(10, 18);
            this.rbTopLeft.Name = "rbTopLeft";
            this.rbTopLeft.Size = new System.Drawing.Size(110, 22);
            this.rbTopLeft.TabIndex = 0;
            this.rbTopLeft.Text = "Top left";
            // 
            // rbTopRight
            // 
            this.rbTopRight.Location = new System.Drawing.Point(130, 18);
            this.rbTopRight.Name = "rbTopRight";
            this.rbTopRight.Size = new System.Drawing.Size(110, 22);
            this.rbTopRight.TabIndex = 1;
            this.rbTopRight.Text = "Top right";
            // 
            // rbBottomLeft
            // 
            this.rbBottomLeft.Location = new System.Drawing.Point(10, 42);
            this.rbBottomLeft.Name = "rbBottomLeft";
            this.rbBottomLeft.Size = new System.Drawing.Size(110, 22);
            this.rbBottomLeft.TabIndex = 2;
            this.rbBottomLeft.Text = "Bottom left";
            // 
            // rbBottomRight
            // 
            this.rbBottomRight.Location = new System.Drawing.Point(130, 42);
            this.rbBottomRight.Name = "rbBottomRight";
            this.rbBottomRight.Size = new System.Drawing.Size(110, 22);
            this.rbBottomRight.TabIndex = 3;
            this.rbBottomRight.Text = "Bottom right";
            // 
            // grpDirection
            // 
            this.grpDirection.Controls.Add(this.rbRows);
            this.grpDirection.Controls.Add(this.rbColumns);
            this.grpDirection.Controls.Add(this.chkZigZag);
            this.grpDirection.Location = new System.Drawing.Point(12, 110);
            this.grpDirection.Name = "grpDirection";
            this.grpDirection.Size = new System.Drawing.Size(250, 72);
            this.grpDirection.TabIndex = 1;
            this.grpDirection.TabStop = false;
            this.grpDirection.Text = "Wiring runs";
            // 
            // rbRows
            // 
            this.rbRows.Checked = true;
            this.rbRows.Location = new System.Drawing.Point(10, 18);
            this.rbRows.Name = "rbRows";
            this.rbRows.Size = new System.Drawing.Size(110, 22);
            this.rbRows.TabIndex = 0;
            this.rbRows.Text = "Along rows";
            // 
            // rbColumns
            // 
            this.rbColumns.Location = new System.Drawing.Point(130, 18);
            this.rbColumns.Name = "rbColumns";
            this.rbColumns.Size = new System.Drawing.Size(110, 22);
            this.rbColumns.TabIndex = 1;
            this.rbColumns.Text = "Along columns";
            // 
            // chkZigZag
            // 
            this.chkZigZag.Checked = true;
            this.chkZigZag.Location = new System.Drawing.Point(10, 42);
            this.chkZigZag.Name = "chkZigZag";
            this.chkZigZag.Size = new System.Drawing.Size(230, 22);
            this.chkZigZag.TabIndex = 2;
            this.chkZigZag.Text = "Zig-zag (runs alternate)";
            // 
            // lblSize
            // 
            this.lblSize.Location = new System.Drawing.Point(12, 9);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(250, 20);
            this.lblSize.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(106, 190);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Rewire";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(187, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // AutoRewireForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 222);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.grpStart);
            this.Controls.Add(this.grpDirection);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoRewireForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Auto Rewire";
            this.grpStart.ResumeLayout(false);
            this.grpDirection.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
