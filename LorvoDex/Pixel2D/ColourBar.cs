/*
 * A two-column palette control that paints a list of twelve colours as a grid of cells and raises
 * OnColourSelected with the colour under a click, passing true for the background flag on a
 * right-click. Cells are filled column by column, so both painting and hit-testing use index =
 * column * rows + row. OnPaint recomputes the cell size from the current control size, and the
 * click handlers reuse whatever size it last stored. Double-clicking a cell opens a colour dialog
 * that replaces that palette entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LorvoDex.Pixel2D
{
    public class ColourBar : UserControl
    {
        /// <summary>
        /// Palette entries in grid order; after construction only double-click editing changes
        /// them.
        /// </summary>
        List<Color> PaintBox = new List<Color>();
        int cols = 0;
        int rows = 0;
        int cellWidth = 0;
        int cellHeight = 0;
        private System.ComponentModel.IContainer components;

        public delegate void ColourSelected(object sender, Color colour, bool background);
        public event ColourSelected OnColourSelected;

        public ColourBar() : base()
        {
            InitializeComponent();
            PaintBox.Add(Color.Red);
            PaintBox.Add(Color.Green);
            PaintBox.Add(Color.Blue);
            PaintBox.Add(Color.Black);
            PaintBox.Add(Color.White);
            PaintBox.Add(Color.Cyan);
            PaintBox.Add(Color.Magenta);
            PaintBox.Add(Color.Orange);
            PaintBox.Add(Color.Yellow);
            PaintBox.Add(Color.Pink);
            PaintBox.Add(Color.Purple);
            PaintBox.Add(Color.Lime);
            cols = 2;
            // Twelve colours over two columns gives 6 rows; this integer division drops an odd
            // last entry, while OnPaint rounds up.
            rows = PaintBox.Count / cols;

            cellWidth = this.Width / cols;
            cellHeight = this.Height / rows;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            var col = e.X / cellWidth;
            var row = e.Y / cellHeight;
            // Column-major index, e.g. a click in column 1, row 2 gives 1 * 6 + 2 = 8, the ninth
            // entry (Yellow by default); clicks that map past the last entry are ignored.
            var result = col * rows + row;
            if (result < PaintBox.Count) if (OnColourSelected != null) OnColourSelected(this, PaintBox[result],e.Button==MouseButtons.Right);
            
        }
        protected override void OnMouseDoubleClick(MouseEventArgs e) {
            var col = e.X / cellWidth;
            var row = e.Y / cellHeight;
            var result = col * rows + row;
            // The dialog only appears when something listens for OnColourSelected.
            if (result < PaintBox.Count) if (OnColourSelected != null) {
                    ColorDialog cd = new ColorDialog();
                    if (cd.ShowDialog() == DialogResult.OK) {
                        this.PaintBox[result] = cd.Color;
                        OnColourSelected(this, PaintBox[result], e.Button == MouseButtons.Right);
                        this.Invalidate();
                    }
                }

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            cols = 2;
            rows = (int)Math.Ceiling((float)PaintBox.Count / (float)cols);

            cellWidth = this.Width / cols;
            cellHeight = this.Height / rows;
            var count = 0;
            for (int x = 1; x <= cols; x++)
            {
                for (int y = 1; y <= rows; y++)
                {
                    // count advances down each column before moving right, the same order the
                    // click handlers assume.
                    Brush myBrush = new SolidBrush(PaintBox[count]);
                    e.Graphics.FillRectangle(myBrush, new Rectangle(cellWidth*(x-1), cellHeight*(y-1), cellWidth, cellHeight));
                    e.Graphics.DrawRectangle(Pens.LightGray, new Rectangle(cellWidth * (x - 1), cellHeight * (y - 1), cellWidth, cellHeight));
                    myBrush.Dispose();
                    count++;
                }
            }
        }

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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
