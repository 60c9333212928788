/*
 * Describes how a shape's interior is filled: a base colour plus an optional colour and angle for
 * a linear gradient. GetBrush builds a GDI+ brush from these for a given bounding rectangle, and
 * toXml and InitialiseFromXml write and read them as one XML element. Each setter stores a new
 * value only when it differs and no PropertyChanging subscriber cancels the change through
 * OnPropertyChanging.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Lorvodex.Clip
{
    [Serializable]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class FillingColor : IFillColor , ISerialiseXml, INotifyPropertyChanging
    {
        /// <summary>
        /// PropertyChanging event
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        private Color _color;
        public Color Color
        {
            get { return _color; }
            set
            {
                if (value != _color && OnPropertyChanging(_color, value, "Color"))
                {
                    _color = value;
                }
            }
        }

        /// <summary>
        /// Color.Empty here means a solid fill. Any other colour makes GetBrush return a gradient
        /// that ends in this colour.
        /// </summary>
        private Color _blendToColor;
        public Color BlendToColor
        {
            get { return _blendToColor; }
            set
            {
                if (value != _blendToColor && OnPropertyChanging(_blendToColor, value, "BlendToColor"))
                {
                    _blendToColor = value;
                }
            }
        }

        /// <summary>
        /// Angle in degrees handed to LinearGradientBrush. It has no effect when BlendToColor is
        /// empty.
        /// </summary>
        private float _blendAngle;
        public float BlendAngle
        {
            get { return _blendAngle; }
            set
            {
                if (value != _blendAngle && OnPropertyChanging(_blendAngle, value, "BlendAngle"))
                {
                    _blendAngle = value;
                }
            }
        }

        public FillingColor(Color c)
        {
            Color = c;
            BlendToColor = Color.Empty;
            BlendAngle = 0;
        }

        public FillingColor(FillingColor orig)
        {
            Color = orig.Color;
            BlendToColor = orig.BlendToColor;
            BlendAngle = orig.BlendAngle;
        }

        /// <summary>
        /// With both colours empty, GetBrush returns null, so a shape using this fill is drawn
        /// without an interior.
        /// </summary>
        public FillingColor()
        {
            Color = Color.Empty;
            BlendToColor = Color.Empty;
            BlendAngle = 0;
        }

        /// <summary>
        /// Returns null for an empty Color, otherwise a new brush that the caller must dispose. For
        /// example, with Color red, BlendToColor blue, angle 0 and rectangle (-5,-5,10,10), the
        /// result is a gradient from red at the left edge to blue at the right.
        /// </summary>
        public Brush GetBrush(RectangleF boundingRect)
        {
            if (Color != Color.Empty)
            {
                // A zero width or height drops to a solid brush, because LinearGradientBrush
                // cannot span an empty rectangle.
                if(BlendToColor!=Color.Empty && boundingRect.Width !=0 && boundingRect.Height != 0)
                    return new LinearGradientBrush(boundingRect, Color, BlendToColor, BlendAngle);
                else
                    return new SolidBrush(Color);
            }
            return null;
        }

        public override string ToString()
        {
            return Color.ToString();
        }

        public string toXml()
        {
            return "<FillingColor Color=\"" + ColorTranslator.ToHtml(Color) + 
                                "\" BlendToColor=\"" + ColorTranslator.ToHtml(BlendToColor) + 
                                "\" BlendAngle=\"" + BlendAngle.ToString() + "\" />" + Environment.NewLine;
        }

        public void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != GetType().Name)
                throw new Exception("Invalid file format");

            // Unknown attributes are skipped, and absent ones keep their current values. Each
            // loaded value still passes through the vetoable setters.
            foreach (XmlNode subNode in node.Attributes)
            {
                switch (subNode.Name)
                {
                    case "Color":
                        Color = ColorTranslator.FromHtml(subNode.Value);
                        break;
                    case "BlendToColor":
                        BlendToColor = ColorTranslator.FromHtml(subNode.Value);
                        break;
                    case "BlendAngle":
                        BlendAngle = float.Parse(subNode.Value);
                        break;
                }
            }
        }

        protected bool OnPropertyChanging(object originalValue, object newValue, [CallerMemberName] string propertyName = "")
        {
            // Copying the event to a local keeps the null check and the call on the same delegate.
            // With no subscribers, every change is allowed.
            var handler = PropertyChanging;

            if (handler != null)
            {
                var cancelArgs = new PropertyChangingCancelEventArgs(propertyName, originalValue, newValue);
                handler(this, cancelArgs);

                return !cancelArgs.Cancel;
            }

            return true;
        }
    }
}
