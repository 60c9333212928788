using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorvoDex.DeviceManager
{
    /// <summary>
    /// Small square handle that the user drags inside its parent (FadeCurve) to bend the curve.
    /// Location is the handle's position; moving it raises LocationChanged.
    /// </summary>
    public class FadeGrabHandle : Control
    {
        private Point dragStart;
        private bool dragging;

        public FadeGrabHandle(Point location)
        {
            this.Size = new Size(8, 8);
            this.Location = location;
            this.BackColor = Color.Blue;
            this.Cursor = Cursors.SizeAll;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                dragging = true;
                dragStart = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!dragging || Parent == null)
                return;

            // The handle stays inside the parent's client area.
            int x = Math.Max(0, Math.Min(Parent.ClientSize.Width - Width, Left + e.X - dragStart.X));
            int y = Math.Max(0, Math.Min(Parent.ClientSize.Height - Height, Top + e.Y - dragStart.Y));
            this.Location = new Point(x, y);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }
    }
}
