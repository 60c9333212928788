/*
 * A dialog that keeps the pattern only in the grid's cell background colours. The PatternData
 * getter rebuilds an array from those cells, and its setter rebuilds the columns, rows and colours
 * from an array. Each edit follows one of two paths. Resizing reads PatternData, builds a new
 * array and writes it back. A colour pick changes a single cell. Either way, the preview then
 * receives a fresh copy read back from the grid. OK and Cancel close the form with their dialog
 * result, and the caller reads PatternData afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorvoDex.RGB
{
    /// <summary>
    /// Edits a pattern's colour table: one grid row per frame, one column per LED. A click on a
    /// cell picks its colour; the buttons add or remove frames and LEDs.
    /// </summary>
    public class RGBPatternEditor : Form
    {
        private readonly DataGridView grid = new DataGridView();
        private readonly PatternPreview preview = new PatternPreview();
        private readonly ColorDialog colorDialog = new ColorDialog();

        public RGBPatternEditor()
        {
            Text = "RGB Pattern Editor";
            Size = new Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;

            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            // ReadOnly stops in-cell editing, so colours change only through the click handler.
            grid.ReadOnly = true;
            grid.RowHeadersWidth = 70;
            grid.CellClick += grid_CellClick;

            preview.Dock = DockStyle.Top;
            preview.Height = 30;

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 34;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
            // With right-to-left flow, the first control added sits rightmost: Cancel, then OK,
            // then the resize buttons, ending with "+ Frame" on the far left.
            buttons.Controls.AddRange(new Control[] { cancel, ok,
                MakeButton("- LED", (s, e) => ResizeTable(0, -1)), MakeButton("+ LED", (s, e) => ResizeTable(0, 1)),
                MakeButton("- Frame", (s, e) => ResizeTable(-1, 0)), MakeButton("+ Frame", (s, e) => ResizeTable(1, 0)) });
            AcceptButton = ok;
            CancelButton = cancel;

            Controls.Add(grid);
            Controls.Add(preview);
            Controls.Add(buttons);
            // The table starts as one frame of six LEDs; its elements are Color.Empty, which the
            // setter shows as black.
            PatternData = new Color[1, 6];
        }

        private static Button MakeButton(string text, EventHandler click)
        {
            Button b = new Button() { Text = text };
            b.Click += click;
            return b;
        }

        /// <summary>The edited table, indexed [frame, led].</summary>
        public Color[,] PatternData
        {
            get
            {
                // Rows are frames and columns are LEDs, and the grid indexer takes column first,
                // so data[f, l] comes from grid[l, f].
                Color[,] data = new Color[grid.RowCount, grid.ColumnCount];
                for (int f = 0; f < grid.RowCount; f++)
                    for (int l = 0; l < grid.ColumnCount; l++)
                        data[f, l] = grid[l, f].Style.BackColor;
                return data;
            }
            set
            {
                // Clearing both collections discards the old cells and their styles before the
                // table is rebuilt from scratch.
                grid.Rows.Clear();
                grid.Columns.Clear();
                for (int l = 0; l < value.GetLength(1); l++)
                    grid.Columns[grid.Columns.Add("led" + l, (l + 1).ToString())].Width = 32;
                for (int f = 0; f < value.GetLength(0); f++)
                {
                    int row = grid.Rows.Add();
                    grid.Rows[row].HeaderCell.Value = (f + 1).ToString();
                    for (int l = 0; l < value.GetLength(1); l++)
                        grid[l, row].Style.BackColor = value[f, l].IsEmpty ? Color.Black : value[f, l];
                }
                // The preview gets a new array read back from the grid rather than value, so later
                // changes to the caller's array do not reach it.
                preview.Pattern = PatternData;
            }
        }

        private void ResizeTable(int frames, int leds)
        {
            Color[,] old = PatternData;
            // Math.Max keeps at least one frame and one LED, so "- Frame" on a one-frame pattern
            // leaves it at one frame. For example, "+ LED" on a 2x6 table gives 2x7, and "- LED"
            // drops the last column.
            int newFrames = Math.Max(1, old.GetLength(0) + frames);
            int newLeds = Math.Max(1, old.GetLength(1) + leds);
            Color[,] data = new Color[newFrames, newLeds];
            for (int f = 0; f < newFrames; f++)
                for (int l = 0; l < newLeds; l++)
                    data[f, l] = (f < old.GetLength(0) && l < old.GetLength(1)) ? old[f, l] : Color.Black;
            PatternData = data;
        }

        private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the row or column headers report an index of -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridViewCell cell = grid[e.ColumnIndex, e.RowIndex];
            colorDialog.Color = cell.Style.BackColor;
            if (colorDialog.ShowDialog(this) == DialogResult.OK)
            {
                cell.Style.BackColor = colorDialog.Color;
                // Setting the selection colour as well makes the clicked cell show its new colour
                // instead of the selection highlight.
                cell.Style.SelectionBackColor = colorDialog.Color;
                // The preview is refreshed only when the colour dialog closes with OK.
                preview.Pattern = PatternData;
            }
        }
    }
}
