/*
 * Draws, hit-tests and drags one small handle of an editable shape. It asks the owning
 * IGrabPointSupport object for the handle's location on every paint, hit test and move, so the
 * handle stores no position of its own. A drag runs StartDragging, then Dragging for each mouse
 * move, then StopDragging. Each step reports the start point and the current point to the owner
 * through MoveGrabPoint, and the owner applies the change. Move sends a fixed offset through the
 * same owner call.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Lorvodex.Clip.Editor
{
    /// <summary>
    /// The grab handle is used to edit a rectangle, and allows it to be moved and resized.
    /// </summary>
    public class GrabHandle
    {
        /// <summary>
        /// Shared by all handles because it is static; a handle is GrabHandleSize wide and square,
        /// except ANGLE handles, which are twice as tall.
        /// </summary>
        public static float GrabHandleSize { get; set; }

        private GrabPointInfo info = null;
        private bool isDraging = false;
        /// <summary>
        /// Mouse position where the current drag began; every MoveGrabPoint call of the drag
        /// measures from this point, not from the previous move.
        /// </summary>
        private PointF startDraggingMousePoint;
        /// <summary>
        /// Latest mouse position seen by Dragging; StopDragging sends it as the final position and
        /// then resets it to empty.
        /// </summary>
        private PointF lastDraggedPoint = Point.Empty;

        public IGrabPointSupport parentObject { get; private set; }

        public GrabPointInfo.EGrabPointType GrabPointType
        {
            get { return info.GrabPointType; }
        }

        public GrabHandle(IGrabPointSupport parentObject, GrabPointInfo info)
        {
            this.info = info;
            this.parentObject = parentObject;
        }


        /// <summary>
        /// Draws nothing when the owner reports no location. ANGLE handles are green diamonds.
        /// Other types are squares on a black backing square that extends a fifth of the side past
        /// each edge (two fifths for ROTATE_CENTER), filled green for MOVE_OBJECT, yellow for
        /// ROTATE_CENTER and white otherwise. Example: side 10 at (100,50) gives a 10×10 fill at
        /// (95,45) over a 14×14 black square at (93,43).
        /// </summary>
        public void Paint(PaintEventArgs e)
        {
            var rectF = GetRectangle();

            if (!rectF.IsEmpty)
            {
                if (info.GrabPointType == GrabPointInfo.EGrabPointType.ANGLE)
                {
                    var whiteBrush = Brushes.Green;
                    // Diamond through the midpoints of the rectangle's four edges, closed by
                    // repeating the first point; side 10 at (100,50) gives (100,40), (105,50),
                    // (100,60), (95,50).
                    var points = new PointF[] 
                    {
                        new PointF(rectF.X + (float)(rectF.Width / 2), rectF.Y),
                        new PointF(rectF.X + rectF.Width, rectF.Y + (float)(rectF.Height / 2)),
                        new PointF(rectF.X + (float)(rectF.Width / 2), rectF.Y + rectF.Height),
                        new PointF(rectF.X, rectF.Y + (float)(rectF.Height / 2)),
                        new PointF(rectF.X + (float)(rectF.Width / 2), rectF.Y)
                    };

                    e.Graphics.FillPolygon(whiteBrush, points);
                    e.Graphics.DrawPolygon(Pens.Black, points);
                    return;
                }
                else if (info.GrabPointType == GrabPointInfo.EGrabPointType.MOVE_OBJECT)
                {
                    float outlineWidth = rectF.Width / 5f;
                    e.Graphics.FillRectangle(Brushes.Black, new RectangleF(rectF.X - outlineWidth, rectF.Y - outlineWidth,
                                                                    rectF.Width + (2 * outlineWidth), rectF.Height + (2 * outlineWidth)));
                    e.Graphics.FillRectangle(Brushes.Green, rectF);
                    return;
                }
                else if (info.GrabPointType == GrabPointInfo.EGrabPointType.ROTATE_CENTER)
                {
                    float outlineWidth = rectF.Width / 5f * 2f;
                    e.Graphics.FillRectangle(Brushes.Black, new RectangleF(rectF.X - outlineWidth, rectF.Y - outlineWidth,
                                                                    rectF.Width + (2 * outlineWidth), rectF.Height + (2 * outlineWidth)));
                    e.Graphics.FillRectangle(Brushes.Yellow, rectF);
                    return;
                }
                else
                {
                    float outlineWidth = rectF.Width / 5f;
                    e.Graphics.FillRectangle(Brushes.Black, new RectangleF(rectF.X - outlineWidth, rectF.Y - outlineWidth,
                                                                    rectF.Width + (2 * outlineWidth), rectF.Height + (2 * outlineWidth)));
                    e.Graphics.FillRectangle(Brushes.White, rectF);
                }
            }
        }

        /// <summary>
        /// Edges count as inside, so a point on the border hits; a handle with no location never
        /// hits.
        /// </summary>
        internal bool HitTest(float X, float Y)
        {
            var rectF = GetRectangle();

            if (rectF.IsEmpty)
            {
                return false;
            }
            else
            {
                return (X >= rectF.X && X <= rectF.X + rectF.Width && Y >= rectF.Y && Y <= rectF.Y + rectF.Height);
            }

        }

        /// <summary>
        /// Centres the handle on the owner's location: side 10 at (100,50) gives (95,45,10,10), and
        /// an ANGLE handle gives (95,40,10,20). An empty location yields RectangleF.Empty, which
        /// Paint, HitTest and Move treat as no handle.
        /// </summary>
        private RectangleF GetRectangle()
        {
            var loc = parentObject.GetGrabPoint(info.GrabPointType, info.Tag);

            if (loc.IsEmpty)
            {
                return RectangleF.Empty;
            }
            else
            {
                if (info.GrabPointType == GrabPointInfo.EGrabPointType.ANGLE)
                {
                    return new RectangleF(loc.X - (float)(GrabHandleSize / 2), loc.Y - (float)(GrabHandleSize * 2 / 2), GrabHandleSize, GrabHandleSize * 2);
                }
                else
                {
                    return new RectangleF(loc.X - (float)(GrabHandleSize / 2), loc.Y - (float)(GrabHandleSize / 2), GrabHandleSize, GrabHandleSize);
                }
            }
        }

        internal Cursor GetCursor()
        {
            return info.DisplayCursor;
        }


        internal bool IsDraging
        {
            get { return isDraging; }
        }

        /// <summary>
        /// Ignored while a drag is already running, so repeated calls keep the first start point.
        /// </summary>
        internal void StartDragging(float mouseX, float mouseY)
        {
            if (!isDraging)
            {
                startDraggingMousePoint = new PointF(mouseX, mouseY);
                isDraging = true;
            }
        }

        /// <summary>
        /// The owner gets one last MoveGrabPoint call, with true as its final argument, only when
        /// Dragging recorded a point, so a press and release with no Dragging call sends nothing.
        /// </summary>
        internal void StopDragging()
        {
            isDraging = false;

            if (parentObject != null)
            {
                if (!lastDraggedPoint.IsEmpty)
                {
                    parentObject.MoveGrabPoint(info, startDraggingMousePoint, lastDraggedPoint, true);
                    lastDraggedPoint = PointF.Empty;
                }
            }
        }

        internal void Dragging(float mouseX, float mouseY)
        {
            if (isDraging)
            {
                // Recorded before the zero-distance check, so a drag that returns to its start
                // point still gets a final call from StopDragging.
                lastDraggedPoint = new PointF(mouseX, mouseY);
                var changeX = startDraggingMousePoint.X - mouseX;
                var changeY = startDraggingMousePoint.Y - mouseY;

                // No call to the owner while the mouse sits exactly on the start point.
                if (changeY == 0.0 && changeX == 0.0)
                    return;

                if (parentObject != null)
                {
                    parentObject.MoveGrabPoint(info, startDraggingMousePoint, new PointF(mouseX, mouseY), false);
                }
            }
        }

        /// <summary>
        /// The rectangle's centre equals the owner's grab location, so this asks the owner to move
        /// that point by the given change: a change of (3,-2) at (100,50) goes to (103,48), with
        /// true as the final argument.
        /// </summary>
        internal void Move(float xChange, float yChange)
        {
            var rectF = GetRectangle();

            if (!rectF.IsEmpty)
            {
                var X = rectF.X + (rectF.Width / 2);
                var Y = rectF.Y + (rectF.Height / 2);
                if (parentObject != null)
                {
                    parentObject.MoveGrabPoint(info, new PointF(X, Y), new PointF(X + xChange, Y + yChange), true);
                }
            }
        }
    }
}
