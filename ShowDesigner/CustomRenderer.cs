/*
 * Paints checked toolbar buttons light blue with a black outline, and leaves unchecked ones to the
 * standard professional renderer.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LorvoDex.Designer
{
    public class CustomRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            var button = e.Item as ToolStripButton;
            var bounds = new Rectangle(Point.Empty, button.Size);
            if (button.Checked)
            {
                e.Graphics.FillRectangle(Brushes.LightBlue, bounds);
                // DrawRectangle covers one pixel past its width, so shrinking by 2 keeps the
                // outline inside: a 24-pixel button is outlined from 0 to 22.
                e.Graphics.DrawRectangle(Pens.Black, new Rectangle(0, 0, button.Width - 2, button.Height - 2));
            }
            else
            {
                base.OnRenderButtonBackground(e);
            }
        }
    }
}
