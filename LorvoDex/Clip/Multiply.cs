using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using Lorvodex.Clip.Properties;

namespace Lorvodex.Clip
{
    /// <summary>
    /// Repeater: draws the object as a grid of copies, the first copy where the object is.
    /// </summary>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Multiply : IPropertyTransform, IReapeater
    {
        [Category("Multiply"), Description("Number of copies across"), DisplayName("Columns")]
        public int Columns { get; set; }

        [Category("Multiply"), Description("Number of copies down"), DisplayName("Rows")]
        public int Rows { get; set; }

        [Category("Multiply"), Description("Space between copies across"), DisplayName("Horizontal Gap")]
        public float GapX { get; set; }

        [Category("Multiply"), Description("Space between copies down"), DisplayName("Vertical Gap")]
        public float GapY { get; set; }

        public Multiply()
        {
            Columns = 3;
            Rows = 1;
            GapX = 10;
            GapY = 10;
        }

        public bool Transform(IClipObject obj, float percentComplete)
        {
            return true;
        }

        public List<RectangleF> Pattern(IClipObject obj, int screenWidth, int screenHeight)
        {
            List<RectangleF> pattern = new List<RectangleF>();
            for (int row = 0; row < Rows; row++)
                for (int col = 0; col < Columns; col++)
                    pattern.Add(new RectangleF(obj.X + col * (Math.Abs(obj.Width) + GapX), obj.Y + row * (Math.Abs(obj.Height) + GapY), 1, 1));
            return pattern;
        }

        public string DisplayName()
        {
            return "Multiply";
        }

        public override string ToString()
        {
            return "Multiply " + Columns + "x" + Rows;
        }

        public virtual string toXml()
        {
            return SerialisationHelper.Serialise(this, null);
        }

        public void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != GetType().Name)
                throw new Exception("Invalid file format");

            SerialisationHelper.SetPropertiesFromXml(this, node);
        }

        public Bitmap GetIcon()
        {
            return Icon;
        }

        public static Bitmap Icon
        {
            get { return Resources.multiply; }
        }
    }
}
