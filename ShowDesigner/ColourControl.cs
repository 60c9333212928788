/*
 * Lays out twelve flat colour buttons in rows of six, a panel showing the current colour and a
 * More button. A palette click or an accepted colour dialog goes through SetColour, which stores
 * the colour and raises ColourChanged. Setting Colour from code only updates the panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorvoDex.Designer
{
    /// <summary>
    /// Picks one colour: a palette of swatches and a "More..." button opening the colour dialog.
    /// Colour is the chosen colour; ColourChanged is raised when the user picks one.
    /// </summary>
    public class ColourControl : UserControl
    {
        private static readonly Color[] palette = new Color[] {
            Color.Red, Color.Orange, Color.Yellow, Color.Lime, Color.Green, Color.Cyan,
            Color.Blue, Color.Purple, Color.Magenta, Color.Pink, Color.White, Color.Black };
        private Color colour = Color.Transparent;
        private Panel pnlCurrent;
        private Button bnMore;

        public event EventHandler ColourChanged;

        public ColourControl()
        {
            int x = 4, y = 4;
            foreach (Color c in palette)
            {
                Button b = new Button();
                b.FlatStyle = FlatStyle.Flat;
                b.BackColor = c;
                b.Size = new Size(28, 28);
                b.Location = new Point(x, y);
                b.Tag = c;
                b.Click += delegate(object s, EventArgs e) { SetColour((Color)((Button)s).Tag); };
                this.Controls.Add(b);
                x += 32;
                // The row wraps once x passes 164. After the sixth button x is 196, so twelve
                // colours make two rows at y 4 and 36, and y ends at 68.
                if (x > 4 + 5 * 32) { x = 4; y += 32; }
            }
            pnlCurrent = new Panel();
            pnlCurrent.BorderStyle = BorderStyle.FixedSingle;
            // Placed below the last row: with y at 68, the panel and the button sit at y 104.
            pnlCurrent.Location = new Point(4, y + 36);
            pnlCurrent.Size = new Size(60, 24);
            bnMore = new Button();
            bnMore.Text = "More...";
            bnMore.Location = new Point(70, y + 36);
            bnMore.Size = new Size(80, 24);
            bnMore.Click += bnMore_Click;
            this.Controls.Add(pnlCurrent);
            this.Controls.Add(bnMore);
            this.Size = new Size(211, 156);
        }

        public Color Colour
        {
            get { return colour; }
            set { colour = value; pnlCurrent.BackColor = value; }
        }

        private void SetColour(Color c)
        {
            Colour = c;
            if (ColourChanged != null)
                ColourChanged(this, EventArgs.Empty);
        }

        private void bnMore_Click(object sender, EventArgs e)
        {
            ColorDialog diag = new ColorDialog();
            // The dialog opens on the current colour; Cancel changes nothing and raises no event.
            diag.Color = colour;
            if (diag.ShowDialog() == DialogResult.OK)
                SetColour(diag.Color);
        }
    }
}
