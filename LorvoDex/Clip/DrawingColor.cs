/*
 * Holds a shape's outline colour and line width. It turns them into a GDI+ Pen for drawing and
 * writes and reads them as one XML element. Width and Color change only through their setters,
 * which store a new value only when it differs and no PropertyChanging subscriber cancels it.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Runtime.CompilerServices;
using System.ComponentModel;
namespace Lorvodex.Clip
{
    [Serializable]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class DrawingColor : IDrawColor , ISerialiseXml, INotifyPropertyChanging
    {

        /// <summary>
        /// PropertyChanging event
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        private float _width = 0;
        public float Width
        {
            get { return _width; }
            set
            {
                // During construction the event has no subscribers yet, so the constructors'
                // assignments always take effect. Later, a handler that sets Cancel leaves the old
                // width in place.
                if (value != _width && OnPropertyChanging(_width, value, "Width"))
                {
                    _width = value;
                }
            }
        }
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

        public DrawingColor()
        {
            Color = Color.Empty;
            Width = 1;
        }

        public DrawingColor(DrawingColor orig)
        {
            Color = orig.Color;
            Width = orig.Width;
        }

        public DrawingColor(Color c)
        { 
            Color = c;
            Width = 1;
        }

        /// <summary>
        /// Returns null when the colour is Color.Empty or the width is outside the open range 0 to
        /// 100. For example, Width 1 gives a pen, but Width 0 or 100 gives null. Callers must test
        /// for null and dispose the pen they receive.
        /// </summary>
        public Pen GetPen()
        {
            if (Color != Color.Empty)
                if (Width > 0 && Width<100)
                    return new Pen(Color, Width);
            return null;
        }

        public override string ToString()
        {
            return Color.ToString();
        }

        public string toXml()
        {
            return "<DrawingColor Width=\"" + Width.ToString() + "\" Color=\"" +
                                ColorTranslator.ToHtml(Color) + "\" />" + Environment.NewLine;
        }

        public void InitialiseFromXml(XmlNode node)
        {
            // The element name must equal the runtime type name. Attributes other than Color and
            // Width are ignored, and missing ones keep their current values.
            if (node.Name != GetType().Name)
                throw new Exception("Invalid file format");

            foreach (XmlNode subNode in node.Attributes)
            {
                switch (subNode.Name)
                {
                    case "Color":
                        Color = ColorTranslator.FromHtml(subNode.Value);
                        break;
                    case "Width":
                        Width = float.Parse(subNode.Value);
                        break;
                }
            }

        }

        protected bool OnPropertyChanging(object originalValue, object newValue, [CallerMemberName] string propertyName = "")
        {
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
