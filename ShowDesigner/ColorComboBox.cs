/*
 * A ComboBox drawn by its owner that holds Color values as items. It starts with ten colours, and
 * assigning DataSource copies the given colours into Items instead of binding them. The Color
 * property reads and sets the selection by matching ARGB values, and OnDrawItem paints each entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorvoDex.Designer
{
    /// <summary>
    /// A drop-down of colours, each item drawn as a swatch and its name. The items are Colors
    /// (a DataSource of colours replaces the default list); Color is the selected one.
    /// </summary>
    public class ColorComboBox : ComboBox
    {
        private static readonly Color[] defaultColours = new Color[] { Color.Black, Color.White, Color.Red, Color.Lime, Color.Blue,
            Color.Yellow, Color.Cyan, Color.Magenta, Color.Orange, Color.Purple };

        public ColorComboBox()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DrawMode = DrawMode.OwnerDrawFixed;
            foreach (Color c in defaultColours)
                this.Items.Add(c);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new IList<Color> DataSource
        {
            get { return base.DataSource as IList<Color>; }
            set
            {
                // Items are kept (not bound) so SelectedItem and Items.Contains work on Colors.
                base.DataSource = null;
                this.Items.Clear();
                if (value != null)
                    foreach (Color c in value)
                        this.Items.Add(c);
            }
        }

        public Color Color
        {
            // Color.Empty when nothing is selected.
            get { return SelectedItem is Color ? (Color)SelectedItem : Color.Empty; }
            set
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    // Colours are compared by ARGB value, so Color.Red matches Color.FromArgb(255,
                    // 0, 0). A colour that is not in the list leaves the selection as it was.
                    if (Items[i] is Color && ((Color)Items[i]).ToArgb() == value.ToArgb())
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when the box is drawn with nothing selected; then only the background
            // and focus rectangle are drawn.
            if (e.Index >= 0 && Items[e.Index] is Color)
            {
                Color c = (Color)Items[e.Index];
                Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 20, e.Bounds.Height - 4);
                using (Brush b = new SolidBrush(c))
                    e.Graphics.FillRectangle(b, swatch);
                e.Graphics.DrawRectangle(Pens.Black, swatch);
                // Colours without a name show their RGB in hex, with alpha masked off, so
                // FromArgb(128, 18, 52, 86) shows #123456.
                string name = c.IsNamedColor ? c.Name : ("#" + (c.ToArgb() & 0xFFFFFF).ToString("X6"));
                TextRenderer.DrawText(e.Graphics, name, e.Font, new Point(e.Bounds.X + 26, e.Bounds.Y + 1), e.ForeColor);
            }
            e.DrawFocusRectangle();
        }
    }
}
