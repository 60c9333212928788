/*
 * Paints checked tool strip buttons with a light-blue fill and a black outline, and leaves all
 * other buttons to the default professional renderer.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LorvoDex.Visualisation
{
    public class CustomRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripButton button = e.Item as ToolStripButton;
            Rectangle bounds = new Rectangle(Point.Empty, button.Size);
            if (button.Checked)
            {
                e.Graphics.FillRectangle(Brushes.LightBlue, bounds);
                // The outline is two pixels smaller than the button because DrawRectangle also
                // draws its right and bottom edges.
                e.Graphics.DrawRectangle(Pens.Black, new Rectangle(0, 0, button.Width - 2, button.Height - 2));
            }
            else
            {
                // Invoke the base method to paint normally.
                base.OnRenderButtonBackground(e);
            }
        }
    }
}
