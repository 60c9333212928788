using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Lorvodex.Clip
{
    /// <summary>
    /// An object that writes itself to an XML element named after its type and reads it back.
    /// </summary>
    public interface ISerialiseXml
    {
        string toXml();
        void InitialiseFromXml(XmlNode node);
    }

    /// <summary>
    /// Anything the editor canvas can draw and select: shapes and animations.
    /// </summary>
    public interface IDrawable
    {
        void Draw(Graphics g);
    }

    /// <summary>
    /// A shape on the clip screen. X and Y are the centre; Width and Height the full extents.
    /// </summary>
    public interface IClipObject
    {
        string Name { get; set; }
        float X { get; set; }
        float Y { get; set; }
        float Width { get; set; }
        float Height { get; set; }
        int ZOrder { get; set; }
        bool Visible { get; set; }

        string DisplayName();
        Bitmap GetIcon();
        string toXml();
        void InitialiseFromXml(XmlNode node);
        void Draw(Graphics g);
        void Draw(Graphics g, float x, float y, float scaleX, float scaleY);
    }

    public interface IGrabPointSupport
    {
        event EventHandler<GrabPointInfo.EGrabPointType> GrabPointListModified;

        List<GrabPointInfo> GetGrabPoints(GrabPointInfo.EGrabPointType grabPointType = GrabPointInfo.EGrabPointType.ALL);
        PointF GetGrabPoint(GrabPointInfo.EGrabPointType grabPointType, object tag);
        bool MoveGrabPoint(GrabPointInfo info, PointF oldPoint, PointF newPoint, bool isComplete);
    }

    /// <summary>
    /// Anything an Animation can carry: property transforms and repeaters.
    /// </summary>
    public interface ITransformation : ISerialiseXml
    {
        string DisplayName();
        Bitmap GetIcon();
    }

    /// <summary>
    /// Changes properties of a clip object for a progress of 0 to 100 percent.
    /// </summary>
    public interface IPropertyTransform : ITransformation
    {
        bool Transform(IClipObject obj, float percentComplete);
    }

    /// <summary>
    /// Draws a clip object many times. Each rectangle gives a position (X, Y) and the scale on
    /// each axis (Width, Height), as ClipMaster.Draw passes them to IClipObject.Draw.
    /// </summary>
    public interface IReapeater
    {
        List<RectangleF> Pattern(IClipObject obj, int screenWidth, int screenHeight);
    }

    public enum ETriggerType
    {
        ONCE,
        REPEAT,
        BEAT,
        CHANNEL
    }

    /// <summary>
    /// Turns clip time into the progress of an animation: -1 when not active, else 0 to 100.
    /// </summary>
    public interface ITrigger : ISerialiseXml
    {
        ETriggerType TriggerType { get; }
        float GetProgressPercentage(float elapsedMs);
    }

    /// <summary>
    /// State of the object once an animation has ended. ORIGINAL must stay the default.
    /// </summary>
    public enum EFinalState
    {
        ORIGINAL = 0,
        FINAL,
        INVISIBLE
    }

    public interface IRotatable
    {
        float RotateAngle { get; set; }
    }

    public interface IRotationCenter
    {
        PointF RotationCenter { get; set; }
    }

    public interface ICustomShape
    {
        PointF[] ShapePoints { get; set; }
    }

    public interface IPopupMenu
    {
        ContextMenuStrip BuildPopupMenu(PointF mousePosition, ContextMenuStrip popup);
    }

    public interface IFillColor
    {
        Color Color { get; set; }
        Color BlendToColor { get; set; }
        float BlendAngle { get; set; }
        Brush GetBrush(RectangleF boundingRect);
    }

    public interface IDrawColor
    {
        Color Color { get; set; }
        float Width { get; set; }
        Pen GetPen();
    }

    public interface IFillColorSuport
    {
        FillingColor FillingColor { get; set; }
    }

    public interface IDrawColorSuport
    {
        DrawingColor DrawingColor { get; set; }
    }
}
