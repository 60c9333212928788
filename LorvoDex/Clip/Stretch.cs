/*
 * Stretches a clip object along one axis from StartSize to EndSize, and gives the editor outlines
 * and handles for setting both sizes by dragging. Transform captures the object, its size and its
 * location at 0 percent or before anything is captured. Draw, GetGrabPoints and GetGrabPoint then
 * use the captured size and object, while MoveGrabPoint uses the captured location as its guard.
 * Orientation picks the axis Transform changes, the shape of the outlines and which four handles
 * exist, so changing it raises GrabPointListModified.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Lorvodex.Clip.Properties;

namespace Lorvodex.Clip
{
    /// <summary>
    /// Animate clip object using stretch transition
    /// </summary>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Stretch : IPropertyTransform, IDrawable, IGrabPointSupport
    {

        #region Attributes
        
        private Orientation _orientation;

        /// <summary>
        /// Start size for the animation
        /// </summary>
        [Category("Stretch"), Description("Stretch animation details"), DisplayName("Orientation")]
        public Orientation Orientation
        {
            get
            {
                return _orientation;
            }
            set
            {
                // The event fires only on a real change; setting the same orientation again leaves
                // the handle list alone.
                if (_orientation != value)
                {
                    _orientation = value;
                    GrabPointListModified?.Invoke(this, GrabPointInfo.EGrabPointType.DRAG_POINT);
                }
            }
        }

        /// <summary>
        /// Start size for the animation
        /// </summary>
        [Category("Stretch"), Description("Size at the start of the animation"), DisplayName("Start Size")]
        public float StartSize { get; set; }

        /// <summary>
        /// End size for the animation
        /// </summary>
        [Category("Stretch"), Description("Size after the animation"), DisplayName("End Size")]
        public float EndSize { get; set; }

        /// <summary>
        /// Final state for the animation
        /// </summary>
        [Category("Stretch"), Description("State after the animation"), DisplayName("Final State")]
        public EFinalState FinalState { get; set; }

        /// <summary>
        /// Captured by Transform and reused by Draw and the handle methods; its X and Y are taken
        /// as the object's centre.
        /// </summary>
        [NonSerialized]
        private IClipObject clipObject;

        /// <summary>
        /// SizeF.Empty means nothing has been captured; Transform, Draw and the handle lookups all
        /// test for it.
        /// </summary>
        [NonSerialized]
        SizeF clipOrigSize;

        [NonSerialized]
        PointF clipOrigLocation;
        #endregion

        #region Constructors
        /// <summary>
        /// Marked so that subscribers held by the event are not serialized along with the
        /// transform.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<GrabPointInfo.EGrabPointType> GrabPointListModified;
        /// <summary>
        /// Sizes are in the same units as the object's Width and Height; FinalState defaults to
        /// keeping the end size.
        /// </summary>
        public Stretch(float startSize, float endSize)
        {
            StartSize = startSize;
            EndSize = endSize;
            FinalState = EFinalState.FINAL;
        }

        public Stretch()
        {
            // Defaults stretch from 10 to 200 units.
            StartSize = 10.0f;
            EndSize = 200.0f;
            FinalState = EFinalState.FINAL;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Apply new size to the object along the chosen orientation
        /// </summary>
        /// <param name="percentComplete"></param>
        /// <returns></returns>
        public bool Transform(IClipObject obj, float percentComplete)
        {
            // Because capture happens only at 0 percent or when nothing is captured, a later run
            // reuses the first captured size unless it starts at 0.
            if (percentComplete == 0 || clipOrigSize == SizeF.Empty)
            {
                clipOrigSize = new SizeF(obj.Width, obj.Height);
                clipOrigLocation = new PointF(obj.X, obj.Y);
                this.clipObject = obj;
            }

            // Size moves linearly from StartSize to EndSize. Example with the defaults at 50
            // percent: (200 − 10) / 100 = 1.9 per percent, so 10 + 1.9 × 50 = 105.
            float sizeDiff = EndSize - StartSize;
            float sizeIncrement = sizeDiff / 100;

            // Only the chosen axis is written; the other keeps its current value. A value of 0,
            // and values from 99 up to but not including 100, leave the size as it is.
            if (percentComplete > 0 && percentComplete < 99)
            {
                if (Orientation == Orientation.Horizontal)
                    obj.Width = StartSize + sizeIncrement * percentComplete;
                else if (Orientation == Orientation.Vertical)
                    obj.Height = StartSize + sizeIncrement * percentComplete;
            }
            else if (percentComplete == 100)
            {
                // At exactly 100, FINAL sets the end size on the chosen axis, ORIGINAL restores
                // both captured dimensions, and any other state hides the object without changing
                // its size.
                if (FinalState == EFinalState.FINAL)
                {
                    if (Orientation == Orientation.Horizontal)
                        obj.Width = EndSize;
                    else if (Orientation == Orientation.Vertical)
                        obj.Height = EndSize;
                }
                else if (FinalState == EFinalState.ORIGINAL)
                {
                    // Both dimensions are restored, so the non-stretched axis also returns to its
                    // captured value if it changed during the run.
                    obj.Width = clipOrigSize.Width;
                    obj.Height = clipOrigSize.Height;
                }
                else // Hide
                {
                    obj.Visible = false;
                }
            }
            return true;
        }

        /// <summary>
        /// Get generic name for property transform
        /// </summary>
        /// <returns></returns>
        public string DisplayName()
        {
            return "Stretch Animation";
        }

        /// <summary>
        /// Get transform as string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "Stretch";
        }
        #endregion

        #region Serialisation/Deserialisation Interface Implementation
        /// <summary>
        /// Serialise the object properties to xml
        /// </summary>
        /// <returns></returns>
        public virtual string toXml()
        {
            return SerialisationHelper.Serialise(this, null);
        }

        /// <summary>
        /// Initialise object properties from xml
        /// </summary>
        /// <param name="node"></param>
        public void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != GetType().Name)
                throw new Exception("Invalid file format");

            SerialisationHelper.SetPropertiesFromXml(this, node);
        }
        #endregion

        #region ISlidecastIconSupport Implementation
        public Bitmap GetIcon()
        {
            return Icon;
        }

        public static Bitmap Icon
        {
            get { return Resources.arrow_bidirectional; }
        }
        #endregion

        /// <summary>
        /// Only the outlines are drawn here, not the object itself.
        /// </summary>
        public void Draw(Graphics e)
        {
            if (clipOrigSize != SizeF.Empty && clipObject != null)
            {
                // Outlines span StartSize and EndSize along the stretch axis and the captured size
                // across it, centred on the object's current position.
                if (Orientation == Orientation.Horizontal)
                {
                    RectangleF origRect = new RectangleF(clipObject.X - StartSize / 2, clipObject.Y - clipOrigSize.Height / 2, StartSize, clipOrigSize.Height);
                    RectangleF newRect = new RectangleF(clipObject.X - EndSize / 2, clipObject.Y - clipOrigSize.Height / 2, EndSize, clipOrigSize.Height);

                    e.DrawRectangle(Pens.Magenta, origRect.X, origRect.Y, origRect.Width, origRect.Height);
                    e.DrawRectangle(Pens.Magenta, newRect.X, newRect.Y, newRect.Width, newRect.Height);
                }
                else
                {
                    // Any orientation other than horizontal is drawn as vertical, matching the
                    // handle list.
                    RectangleF origRect = new RectangleF(clipObject.X - clipOrigSize.Width / 2, clipObject.Y - StartSize / 2, clipOrigSize.Width, StartSize);
                    RectangleF newRect = new RectangleF(clipObject.X - clipOrigSize.Width / 2, clipObject.Y - EndSize / 2, clipOrigSize.Width, EndSize);

                    e.DrawRectangle(Pens.Magenta, origRect.X, origRect.Y, origRect.Width, origRect.Height);
                    e.DrawRectangle(Pens.Magenta, newRect.X, newRect.Y, newRect.Width, newRect.Height);
                }
            }
        }

        public List<GrabPointInfo> GetGrabPoints(GrabPointInfo.EGrabPointType grabPointType = GrabPointInfo.EGrabPointType.ALL)
        {
            List<GrabPointInfo> points = new List<GrabPointInfo>();

            // No handles are offered until Transform has captured a size.
            if (clipOrigSize != Size.Empty)
            {
                if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                {
                    // Each side gets one handle for the start size and one for the end size,
                    // giving four per orientation. The tags must match those in GetGrabPoint and
                    // MoveGrabPoint.
                    if (Orientation == Orientation.Horizontal)
                    {
                        points.Add(new GrabPointInfo("W-START", Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
                        points.Add(new GrabPointInfo("W-END", Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
                        points.Add(new GrabPointInfo("E-START", Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
                        points.Add(new GrabPointInfo("E-END", Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
                    }
                    else
                    {
                        points.Add(new GrabPointInfo("N-START", Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
                        points.Add(new GrabPointInfo("N-END", Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
                        points.Add(new GrabPointInfo("S-START", Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
                        points.Add(new GrabPointInfo("S-END", Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
                    }
                }
            }

            return points;
        }

        public PointF GetGrabPoint(GrabPointInfo.EGrabPointType grabPointType, object tag)
        {
            if (clipOrigSize != Size.Empty)
            {
                string tagStr = tag.ToString();
                // These are squares of StartSize and EndSize centred on the object. Only the edge
                // on the handle's side is read, so the square shape does not affect the returned
                // point.
                RectangleF origRect = new RectangleF(clipObject.X - StartSize / 2, clipObject.Y - StartSize / 2, StartSize, StartSize);
                RectangleF newRect = new RectangleF(clipObject.X - EndSize / 2, clipObject.Y - EndSize / 2, EndSize, EndSize);

                // Handles keep the centre's other coordinate, so they stay aligned with the
                // object's middle.
                float centerX = clipObject.X;
                float centerY = clipObject.Y;


                switch (tagStr)
                {
                    case "N-START":
                        if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                        {
                            // North handles sit on the top edge at the centre's X, so a StartSize
                            // of 10 with centre Y 100 puts N-START at Y 95.
                            return new PointF(centerX, origRect.Top);
                        }
                        break;

                    case "N-END":
                        if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                        {
                            return new PointF(centerX, newRect.Top);
                        }
                        break;

                    case "E-START":
                        if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                        {
                            return new PointF(origRect.Right, centerY);
                        }
                        break;

                    case "E-END":
                        if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                        {
                            return new PointF(newRect.Right, centerY);
                        }
                        break;

                    case "S-START":
                        if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                        {
                            return new PointF(centerX, origRect.Bottom);
                        }
                        break;

                    case "S-END":
                        if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                        {
                            return new PointF(centerX, newRect.Bottom);
                        }
                        break;

                    case "W-START":
                        if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                        {
                            return new PointF(origRect.Left, centerY);
                        }
                        break;

                    case "W-END":
                        if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                        {
                            return new PointF(newRect.Left, centerY);
                        }
                        break;
                }
            }
            // Unknown tags, a request without the drag flag, or no captured size yield the empty
            // point.
            return Point.Empty;
        }

        public bool MoveGrabPoint(GrabPointInfo info, PointF oldPoint, PointF newPoint, bool isComplete)
        {
            // The captured location is the guard here; a location of exactly (0, 0) counts as not
            // captured and the call returns false.
            if (clipOrigLocation != PointF.Empty)
            {
                string tagStr = info.Tag.ToString();
                switch (tagStr)
                {
                    case "N-START":
                        {
                            // Each size is twice the distance from the centre to the dragged
                            // point, because the handle marks a half-size. Example: centre Y 100
                            // with N-START dragged to Y 80 gives StartSize 40.
                            StartSize = (float)Math.Round(2 * (clipObject.Y - newPoint.Y), 3);
                            break;
                        }
                    case "N-END":
                        {
                            EndSize = (float)Math.Round(2 * (clipObject.Y - newPoint.Y), 3);
                            break;
                        }
                    case "W-START":
                        {
                            // Horizontal sizes round to whole units while vertical ones keep three
                            // decimals. Example: centre X 100 with W-START dragged to X 70.4 gives
                            // round(59.2) = 59.
                            StartSize = (float)Math.Round((2 * (clipObject.X - newPoint.X)));
                            break;
                        }
                    case "W-END":
                        {
                            EndSize = (float)Math.Round((2 * (clipObject.X - newPoint.X)));
                            break;
                        }
                    case "E-START":
                        {
                            // East handles measure to the right of the centre, so the sign is
                            // reversed from the west case: centre X 100 with E-END at X 200 gives
                            // EndSize 200.
                            StartSize = (float)Math.Round((2 * (newPoint.X - clipObject.X)));
                            break;
                        }
                    case "E-END":
                        {
                            EndSize = (float)Math.Round((2 * (newPoint.X - clipObject.X)));
                            break;
                        }
                    case "S-START":
                        {
                            // South handles measure downward from the centre, the reverse of the
                            // north case.
                            StartSize = (float)Math.Round(2 * (newPoint.Y - clipObject.Y), 3);
                            break;
                        }
                    case "S-END":
                        {
                            EndSize = (float)Math.Round(2 * (newPoint.Y - clipObject.Y), 3);
                            break;
                        }
                    default:
                        break;
                }
                // Returns true whenever the guard passes, even for a tag that matches no case.
                return true;
            }
            return false;
        }

    }
}
