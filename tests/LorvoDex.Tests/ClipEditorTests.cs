/*
 * Drives the clip editor dialog and the pixel viewer as a user would, but with no real mouse:
 * private fields such as buttons, tree and canvas are pulled out by reflection through Field, and
 * the canvas's protected mouse handlers are invoked directly through Mouse. One test checks what
 * PixelViewer renders for a grid layout and for a string layout. The other builds a clip through
 * the add buttons, checks the resulting object and animation types, drags a handle on the canvas,
 * pumps the message loop until the editor raises a frame for its pixel item, and presses OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lorvodex.Clip;
using Lorvodex.Clip.Editor;
using LorvoDex.Generic;
using PixelItem = LorvoDex.Show.PixelItem;
using RGB_Controller = LorvoDex.Pixel2D.RGB_Controller;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// The clip editor dialog (part 013), driven through its own ribbon buttons and canvas.
    /// </summary>
    public class ClipEditorTests
    {
        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null and the
        /// GetValue call throw.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Invokes a non-public handler such as OnMouseDown with one click at the point, its
        /// coordinates truncated to whole pixels.
        /// </summary>
        private static void Mouse(Control c, string method, MouseButtons button, PointF at)
        {
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(button, 1, (int)at.X, (int)at.Y, 0) });
        }

        [Fact]
        public void PixelViewerShowsTheLedColoursOfItsLayout()
        {
            var grid = new PixelItem(new LorvoDex.Show.Show(), "Grid", new List<RGB_Controller> { new RGB_Controller("1", 12, "NONE") }, PixelLayout.GRID, null, 4, 3);
            grid.SetColour(1, 1, Color.Red);
            var viewer = new PixelViewer();
            viewer.Init(grid);
            using (var shown = (Bitmap)typeof(PixelViewer).GetMethod("GetBitmap", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(viewer, null))
                Assert.InRange(shown.GetPixel(15, 15).R, 200, 255);

            var strip = new PixelItem(new LorvoDex.Show.Show(), "Strip", new List<RGB_Controller> { new RGB_Controller("1", 10, "NONE") }, PixelLayout.STRING);
            strip.SetColour(3, 0, Color.Red);
            viewer.Init(strip);
            // In the string layout's shape bitmap each LED is one pixel, so LED 3 of the strip
            // sits exactly at (3, 0).
            using (var shown = viewer.GetPixelShapeBitmap())
                Assert.Equal(Color.Red.ToArgb(), shown.GetPixel(3, 0).ToArgb());
        }

        [Fact]
        public void EditorAddsEveryShapeAnimationAndRepeaterMovesHandlesAndReturnsOk()
        {
            var clip = new ClipMaster(null, 200, 100, 2000);
            var grid = new PixelItem(new LorvoDex.Show.Show(), "Grid", new List<RGB_Controller> { new RGB_Controller("1", 800, "NONE") }, PixelLayout.GRID, null, 40, 20);
            var form = new EditorForm(grid, clip);
            int frames = 0;
            // Counts only frames for this grid at its 40-pixel width, ignoring any other bitmap
            // the editor raises.
            form.OnNewBitmapForPixels += (s, e) => { if (e.PixelItem == grid && e.Bitmap.Width == 40) frames++; };
            form.Show();
            Application.DoEvents();

            foreach (var button in new[] { "btiAddRectangle", "btiAddCircle", "btiAddTriangle", "btiAddPolygon", "btiAddStar", "btiAddText", "btiAddLine", "btiAddShape", "btiAddGroup" })
                Field<ToolStripItem>(form, button).PerformClick();
            // The triangle button also yields a Polygon, so "Polygon" appears twice; ordering by
            // ZOrder makes the list follow the click order.
            Assert.Equal(new[] { "Rectangle", "Circle", "Polygon", "Polygon", "Star", "Text", "Line", "IrregularShape", "ClipObjectGroup" },
                clip.ClipManager.GetClips().OrderBy(c => c.ZOrder).Select(c => c.GetType().Name));

            var tree = Field<TreeViewer>(form, "treeViewer1");
            var rectangle = clip.ClipManager.GetClips().First(c => c is Lorvodex.Clip.Rectangle);
            // The rectangle is reselected before each button, so every animation attaches to it,
            // as the Assert.All below checks.
            foreach (var button in new[] { "btiMovement", "btiRotate", "btiStretch", "bniColourChange", "btiChangeOpacity", "btiVisibility", "bniPulse", "btiResize", "btiMultiple", "btiStarfield", "btiSnowing" })
            {
                tree.SelectObject(rectangle);
                Field<ToolStripItem>(form, button).PerformClick();
            }
            // Several type names differ from their buttons: Rotate gives Rotator, Opacity gives
            // Fade, Multiple gives Multiply.
            Assert.Equal(new[] { "Movement", "Rotator", "Stretch", "ColorChange", "Fade", "Visibility", "Pulse", "Resize", "Multiply", "Starfield", "Snowing" },
                clip.GetChains().Select(a => a.Transform.GetType().Name));
            Assert.All(clip.GetChains(), a => Assert.Equal(rectangle.Name, a.ClipObjectName));

            // Drag the circle's move handle 20 canvas pixels right on the editing canvas.
            var circle = clip.ClipManager.GetClips().First(c => c is Circle);
            tree.SelectObject(circle);
            var view = Field<ScreenView>(Field<ScreenViewUserControl>(form, "screenViewer"), "screenView1");
            // Canvas to screen position: add the offscreen margin, then multiply by the zoom; e.g.
            // X 20, margin 10, zoom 2 gives 60.
            var from = new PointF((circle.X + view.OffscreenRegion) * view.ZoomFactor, (circle.Y + view.OffscreenRegion) * view.ZoomFactor);
            float startX = circle.X;
            Mouse(view, "OnMouseDown", MouseButtons.Left, from);
            Mouse(view, "OnMouseMove", MouseButtons.Left, new PointF(from.X + 20, from.Y));
            Mouse(view, "OnMouseUp", MouseButtons.Left, new PointF(from.X + 20, from.Y));
            // A 20-pixel screen drag moves the shape 20 / ZoomFactor canvas units, e.g. 10 at zoom
            // 2, compared to zero decimals.
            Assert.Equal(startX + 20 / view.ZoomFactor, circle.X, 0);

            // Waits up to about 2 s (100 × 20 ms), pumping messages each round so events queued on
            // the UI thread can raise a frame.
            for (int i = 0; i < 100 && frames == 0; i++)
            {
                System.Threading.Thread.Sleep(20);
                Application.DoEvents();
            }
            Assert.True(frames > 0);

            Field<ToolStripItem>(form, "btiOK").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }
    }
}
