/*
 * Base for drawable shapes placed by their centre (X, Y), with a width, a height and a rotation in
 * degrees. Every property setter first raises PropertyChanging through OnPropertyChanging and
 * stores the value only when no handler cancels, and ShapeObjectWithColour forwards its colour
 * objects' changing events the same way under a prefixed name. Grab points are named handles:
 * GetGrabPoints lists them, GetGrabPoint places each on the rotated box, and MoveGrabPoint turns a
 * drag into a new position, angle or size. XML saving and loading go through SerialisationHelper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;

namespace Lorvodex.Clip
{
    [Serializable]
    public abstract class ShapeObject : IClipObject, ISerialiseXml, IRotatable, IDrawable, IGrabPointSupport, INotifyPropertyChanging
    {
        private float _x;
        private float _y;

        protected const double TO_RADIANS = Math.PI / 180;

        public abstract void Draw(Graphics g);
        public abstract void Draw(Graphics g, float x, float y, float scaleX, float scaleY);
        public abstract string DisplayName();
        public abstract Bitmap GetIcon();

        /// <summary>
        /// Marking the backing field NonSerialized keeps the handler list out of binary
        /// serialisation, so subscribers are not written with the shape.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event EventHandler<GrabPointInfo.EGrabPointType> GrabPointListModified;

        [Category("Position")]
        [Description("X Axis Position")]
        [DisplayName("X")]
        public float X
        {
            get
            {
                return _x;
            }
            set
            {
                // A value is stored only when it differs and no PropertyChanging handler cancelled
                // it; CallerMemberName fills in "X" as the property name. The other setters follow
                // the same pattern.
                if (value != _x && this.OnPropertyChanging(this._x, value))
                    _x = value;
            }
        }

        [Category("Position")]
        [Description("Y Axis Position")]
        [DisplayName("Y")]
        public float Y
        {
            get
            {
                return _y;
            }
            set
            {
                if (value != _y && this.OnPropertyChanging(this._y, value))
                    _y = value;
            }
        }

        protected float _width;

        [Category("Size")]
        [Description("Width of the Object")]
        [DisplayName("Width")]
        public virtual float Width
        {
            get
            {
                return _width;
            }
            set
            {
                if (value != _width && this.OnPropertyChanging(this._width, value))
                    _width = value;
            }
        }

        protected float _height;

        [Category("Size")]
        [Description("Height of the Object")]
        [DisplayName("Height")]
        public virtual float Height
        {
            get
            {
                return _height;
            }
            set
            {
                if (value != _height && this.OnPropertyChanging(this._height, value)) 
                    _height = value;
            }
        }


        private float _rotateAngle;

        [Category("Position")]
        [Description("Rotate angle of the object")]
        [DisplayName("Rotate Angle")]
        public float RotateAngle
        {
            get
            {
                return _rotateAngle;
            }
            set
            {
                if (value != _rotateAngle && this.OnPropertyChanging(this._rotateAngle, value)) 
                    _rotateAngle = value;
            }
        }

        private string _name;

        [Category("Name")]
        [Description("Assigned name for this object")]
        [DisplayName("Name")]
        [ReadOnly(true)]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (value != _name && this.OnPropertyChanging(this._name, value))  
                    _name = value;
            }
        }

        private bool _visible;

        [Category("Position")]
        [Description("Initial Visibility for this object")]
        [DisplayName("Visible")]
        public bool Visible
        {
            get
            {
                return _visible;
            }
            set
            {
                if (value != _visible && this.OnPropertyChanging(this._visible, value)) 
                    _visible = value;
            }
        }
        private int _zOrder;

        [Browsable(false)]
        public int ZOrder
        {
            get
            {
                return _zOrder;
            }
            set
            {
                if (value != _zOrder && this.OnPropertyChanging(this._zOrder, value)) 
                    _zOrder = value;
            }
        }

        /// <summary>
        /// The assignments go through the setters, and with no handler attached yet all of them
        /// pass. RotateAngle = 0 and ZOrder = 0 equal the fields' defaults, so the != check skips
        /// them, while Visible = true does store. Width and Height are virtual, so a derived
        /// override runs before the derived constructor body.
        /// </summary>
        public ShapeObject(float x, float y, float width, float height)
        {
            X = x;
            Y = y;
            this.Width = width;
            this.Height = height;
            RotateAngle = 0;
            Visible = true;
            ZOrder = 0;
        }

        /// <summary>
        /// Adds a handle only for each flag present in grabPointType: one move handle, one rotate
        /// handle and eight compass handles for resizing. The names are the ones GetGrabPoint and
        /// MoveGrabPoint switch on, so a new handle needs a case in both.
        /// </summary>
        public virtual List<GrabPointInfo> GetGrabPoints(GrabPointInfo.EGrabPointType grabPointType = GrabPointInfo.EGrabPointType.ALL)
        {
            List<GrabPointInfo> points = new List<GrabPointInfo>();

            if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.MOVE_OBJECT))
                points.Add(new GrabPointInfo("MOVE", Cursors.SizeAll, GrabPointInfo.EGrabPointType.MOVE_OBJECT));

            if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.ANGLE))
                points.Add(new GrabPointInfo("ROTATE", Cursors.Cross, GrabPointInfo.EGrabPointType.ANGLE));

            if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
            {
                points.Add(new GrabPointInfo("N", Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
                points.Add(new GrabPointInfo("NW", Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
                points.Add(new GrabPointInfo("NE", Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
                points.Add(new GrabPointInfo("W", Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
                points.Add(new GrabPointInfo("E", Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
                points.Add(new GrabPointInfo("SW", Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
                points.Add(new GrabPointInfo("S", Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
                points.Add(new GrabPointInfo("SE", Cursors.SizeAll, GrabPointInfo.EGrabPointType.DRAG_POINT));
            }
            return points;
        }

        /// <summary>
        /// Builds the unrotated box around the centre, then rotates the chosen point about the
        /// centre by RotateAngle. For X=10, Y=20, Width=8, Height=4 at angle 0, "N" gives (10, 18)
        /// and "ROTATE" gives (8, 20), a quarter width left of centre; at angle 90 that rotate
        /// point turns to (10, 18). An unknown tag, or one whose flag is absent, gives
        /// PointF.Empty.
        /// </summary>
        public virtual PointF GetGrabPoint(GrabPointInfo.EGrabPointType grabPointType, object tag)
        {
            string t = tag.ToString();
            float top = this.Y - this.Height / 2;
            float bottom = this.Y + this.Height / 2;
            float right = this.X + this.Width / 2;
            float left = this.X - this.Width / 2;
            float centreX = this.X;
            float centreY = this.Y;
            double rad = this.RotateAngle * Math.PI / 180;

            switch (t)
            {
                case "MOVE":
                    if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.MOVE_OBJECT))
                        return new PointF(this.X, this.Y);
                    break;
                case "ROTATE":
                    if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.ANGLE))
                        return Rotate(new PointF(centreX - this.Width / 4, centreY), new PointF(centreX, centreY), rad);
                    break;
                case "N":
                    if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                        return Rotate(new PointF(centreX, top), new PointF(centreX, centreY), rad);
                    break;
                case "NW":
                    if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                        return Rotate(new PointF(right, top), new PointF(centreX, centreY), rad);
                    break;
                case "NE":
                    if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                        return Rotate(new PointF(left, top), new PointF(centreX, centreY), rad);
                    break;
                case "W":
                    if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                        return Rotate(new PointF(right, centreY), new PointF(centreX, centreY), rad);
                    break;
                case "E":
                    if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                        return Rotate(new PointF(left, centreY), new PointF(centreX, centreY), rad);
                    break;
                case "SW":
                    if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                        return Rotate(new PointF(right, bottom), new PointF(centreX, centreY), rad);
                    break;
                case "S":
                    if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                        return Rotate(new PointF(centreX, bottom), new PointF(centreX, centreY), rad);
                    break;
                case "SE":
                    if (grabPointType.HasFlag(GrabPointInfo.EGrabPointType.DRAG_POINT))
                        return Rotate(new PointF(left, bottom), new PointF(centreX, centreY), rad);
                    break;
            }
            return PointF.Empty;
        }

        /// <summary>
        /// Returns false when the unrotated old and new points coincide; otherwise applies the
        /// change and returns true, unknown tags included. ROTATE and MOVE use the new point as
        /// given, while the resize handles use its unrotated form.
        /// </summary>
        public virtual bool MoveGrabPoint(GrabPointInfo info, PointF poldPoint, PointF pnewPoint, bool isComplete)
        {
            double theta = (360 - this.RotateAngle) * Math.PI / 180;
            // unrotate the points for comaparison and to maintain the symmetry of the object
            var oldPoint = Rotate(poldPoint, new PointF(this.X, this.Y), theta);
            var newPoint = Rotate(pnewPoint, new PointF(this.X, this.Y), theta);

            if (oldPoint == newPoint)
                return false;

            string t = info.Tag.ToString();
            switch (t)
            {
                case "ROTATE":
                    // The angle runs from the dragged point to the centre: with the centre at (10,
                    // 20) and the handle dragged to (10, 18), Atan2(2, 0) gives 90 degrees, the
                    // angle at which GetGrabPoint puts the rotate handle at that same point.
                    double ang = GetAngle(pnewPoint, new PointF(this.X, this.Y)) ;
                    this.RotateAngle = (float)Math.Round(ang, 3);
                    break;
                case "MOVE":
                    this.X = (float)Math.Round(pnewPoint.X, 3);
                    this.Y = (float)Math.Round(pnewPoint.Y, 3);
                    break;
                case "N":
                    // Sizes are twice the handle's distance from the centre, so the centre stays
                    // put and the shape changes on both sides: with Y = 20 and the handle at
                    // unrotated y 15, Height becomes 10.
                    this.Height = (float)Math.Round(2 * (this.Y - newPoint.Y), 3);
                    break;
                case "NW":
                    this.Height = (float)Math.Round(2 * (this.Y - newPoint.Y), 3);
                    this.Width = (float)Math.Round(2 * (newPoint.X - this.X));
                    break;
                case "NE":
                    this.Height = (float)Math.Round(2 * (this.Y - newPoint.Y), 3);
                    this.Width = (float)Math.Round(2 * (this.X - newPoint.X));
                    break;
                case "W":
                    this.Width = (float)Math.Round(2 * (newPoint.X - this.X));
                    break;
                case "E":
                    this.Width = (float)Math.Round(2 * (this.X - newPoint.X));
                    break;
                case "SW":
                    this.Height = (float)Math.Round(2 * (newPoint.Y - this.Y), 3);
                    this.Width = (float)Math.Round(2 * (newPoint.X - this.X));
                    break;
                case "S":
                    this.Height = (float)Math.Round(2 * (newPoint.Y - this.Y), 3);
                    break;
                case "SE":
                    this.Width = (float)Math.Round(2 * (this.X - newPoint.X));
                    this.Height = (float)Math.Round(2 * (newPoint.Y - this.Y), 3);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Rotates point about rotateCenter by theta radians; with y pointing down on screen a
        /// positive theta turns clockwise. Turning (8, 20) about (10, 20) by pi/2 gives (10, 18).
        /// </summary>
        public static PointF Rotate(PointF point, PointF rotateCenter, double theta)
        {
            double xx = Math.Cos(theta) * (point.X - rotateCenter.X) -
                           Math.Sin(theta) * (point.Y - rotateCenter.Y) + rotateCenter.X;
            double yy = Math.Sin(theta) * (point.X - rotateCenter.X) +
                           Math.Cos(theta) * (point.Y - rotateCenter.Y) + rotateCenter.Y;

            return new PointF((float)xx, (float)yy);
        }

        /// <summary>
        /// Returns the direction from p1 to p2 in degrees, the Atan2 radians scaled by divBy and
        /// brought into the range [0, 360).
        /// </summary>
        public static double GetAngle(PointF p1, PointF p2)
        {
            double result, divBy = 57.29577951308232;

            result = Math.Atan2(((p2.Y - p1.Y)), (p2.X - p1.X)) * divBy;
            // Adds 360 only to negative angles: -90 gives Ceiling(0.25) = 1 and becomes 270, while
            // 45 gives Ceiling(-0.125) = 0 and is kept.
            result = result + Math.Ceiling((-result) / 360) * 360;
            return result;
        }

        /// <summary>
        /// Raises GrabPointListModified only when something is subscribed.
        /// </summary>
        protected virtual void OnGrabListChanged(object sender, GrabPointInfo.EGrabPointType type)
        {
            if (GrabPointListModified != null)
                GrabPointListModified(sender, type);
        }

        /// <summary>
        /// Writes an element named after the concrete type, e.g. Circle, with the writable public
        /// properties as attributes.
        /// </summary>
        public virtual string toXml()
        {
            return SerialisationHelper.Serialise(this);
        }

        /// <summary>
        /// True only while SetPropertiesFromXml assigns this object's properties from a node;
        /// protected, so derived classes can check it.
        /// </summary>
        protected bool isLoading = false;
        public virtual void InitialiseFromXml(System.Xml.XmlNode node)
        {
            // The name check runs before isLoading is set, although SetPropertiesFromXml repeats
            // it.
            if (node.Name != this.GetType().Name)
                throw new Exception("Invalid file format");

            isLoading = true;
            SerialisationHelper.SetPropertiesFromXml(this, node);
            isLoading = false;
        }

        /// <summary>
        /// With no subscriber the change is allowed. Otherwise one PropertyChangingCancelEventArgs
        /// holding the old and new values goes to the handlers, which may set Cancel, and the
        /// setter stores the value only if Cancel is false afterwards.
        /// </summary>
        protected bool OnPropertyChanging(object originalValue, object newValue, [CallerMemberName] string propertyName = "")
        {
            if (PropertyChanging != null)
            {
                PropertyChangingCancelEventArgs args = new PropertyChangingCancelEventArgs(propertyName, originalValue, newValue);
                PropertyChanging(this, args);
                return !args.Cancel;
            }
            return true;
        }

        /// <summary>
        /// Re-raises a colour object's changing event as this shape's own, with the name prefixed
        /// by the sender's type, so property P on a FillingColor becomes "FillingColor.P", and
        /// copies the resulting Cancel back onto the original arguments. It expects those arguments
        /// to be PropertyChangingCancelEventArgs.
        /// </summary>
        protected void Color_PropertyChanging(object sender, System.ComponentModel.PropertyChangingEventArgs e)
        {
            if (PropertyChanging != null)
            {
                PropertyChangingCancelEventArgs ee = e as PropertyChangingCancelEventArgs;
                PropertyChangingCancelEventArgs arg = new PropertyChangingCancelEventArgs(sender.GetType().Name + "." + ee.PropertyName, ee.OriginalValue, ee.NewValue);
                PropertyChanging(this, arg);
                ee.Cancel = arg.Cancel;
            }
        }
    }

    /// <summary>
    /// Adds fill and outline colour objects whose own property changes reach this shape's
    /// PropertyChanging listeners.
    /// </summary>
    [Serializable]
    public abstract class ShapeObjectWithColour : ShapeObject, IFillColorSuport, IDrawColorSuport
    {
        private FillingColor _fillingColor;

        [Category("Color")]
        [Description("Fill Colour of the Object")]
        [DisplayName("Fill Colour")]
        public FillingColor FillingColor
        {
            get
            {
                return _fillingColor;
            }
            set
            {
                if (value != _fillingColor && this.OnPropertyChanging(this._fillingColor, value)) 
                    _fillingColor = value;
            }
        }

        private DrawingColor _drawingColor;

        [Category("Color")]
        [Description("Outline Colour of the Object")]
        [DisplayName("Outline Colour")]
        public DrawingColor DrawingColor
        {
            get
            {
                return _drawingColor;
            }
            set
            {
                if (value != _drawingColor && this.OnPropertyChanging(this._drawingColor, value)) 
                    _drawingColor = value;
            }
        }

        public ShapeObjectWithColour(float x, float y, float width, float height, Color color, Color fillColour) : base(x, y, width, height)
        {
            this.FillingColor = new FillingColor(fillColour);
            this.DrawingColor = new DrawingColor(color);

            // Subscribing after both assignments routes later changes inside these colour objects
            // through Color_PropertyChanging to the shape's handlers.
            this.FillingColor.PropertyChanging += Color_PropertyChanging;
            this.DrawingColor.PropertyChanging += Color_PropertyChanging;
        }
    }

    /// <summary>
    /// Changing-event arguments that carry the old and new values and a Cancel flag starting false;
    /// a handler sets Cancel to veto the change.
    /// </summary>
    internal class PropertyChangingCancelEventArgs : PropertyChangingEventArgs
    {
        public bool Cancel { get; set; }

        public object OriginalValue { get; private set; }

        public object NewValue { get; private set; }

        public PropertyChangingCancelEventArgs(string propertyName, object originalValue, object newValue) : base(propertyName)
        {
            Cancel = false;
            OriginalValue = originalValue;
            NewValue = newValue;
        }
    }
}
