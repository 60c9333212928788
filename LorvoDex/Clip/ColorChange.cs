using System;
using System.Xml;
using Lorvodex.Clip.Properties;
using System.Drawing;
using System.ComponentModel;


namespace Lorvodex.Clip
{
    /// <summary>
    /// Animate clip object using color change transition
    /// </summary>
    [Serializable]
    public class ColorChange : IPropertyTransform
    {
        #region Attributes
        /// <summary>
        /// Start color for the animation
        /// </summary>
        [Category("Fill Color"), Description("Fill Colour of the Object"), DisplayName("Fill Colour Start")]
        public FillingColor FillColorStart { get; set; }

        /// <summary>
        /// End color for the animation
        /// </summary>
        [Category("Fill Color"), Description("Fill Colour of the Object"), DisplayName("Fill Colour End")]
        public FillingColor FillColorEnd { get; set; }

        /// <summary>
        /// Start color for the animation
        /// </summary>
        [Category("Draw Color"), Description("Outline Colour of the Object"), DisplayName("Outline Colour Start")]
        public DrawingColor DrawColorStart { get; set; }

        /// <summary>
        /// End color for the animation
        /// </summary>
        [Category("Draw Color"), Description("Outline Colour of the Object"), DisplayName("Outline Colour End")]
        public DrawingColor DrawColorEnd { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Fill runs from red to blue by default. Both outline colours are Empty, so the outline
        /// branch in Transform stays off until both are set.
        /// </summary>
        public ColorChange()
        {
            FillColorStart = new FillingColor(Color.Red);
            FillColorEnd = new FillingColor(Color.Blue);
            DrawColorStart = new DrawingColor(Color.Empty);
            DrawColorEnd = new DrawingColor(Color.Empty);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Apply new color transition to the color
        /// </summary>
        /// <param name="precentComplete"></param>
        /// <returns></returns>
        public bool Transform(IClipObject obj, float precentComplete)
        {
            // Color.Empty on either fill end turns off every fill change, including the blend
            // colour and the angle.
            if (FillColorStart.Color != Color.Empty && FillColorEnd.Color != Color.Empty)
            {
                if (obj is IFillColorSuport)
                {
                    ((IFillColorSuport)obj).FillingColor.Color = ApplyColour(precentComplete, FillColorStart.Color, FillColorEnd.Color);
                    ((IFillColorSuport)obj).FillingColor.BlendToColor = ApplyColour(precentComplete, FillColorStart.BlendToColor, FillColorEnd.BlendToColor);

                    // The angle moves linearly over 0 to 100 percent. For example, a start of 0
                    // and an end of 90 give 45 at 50 percent.
                    float angDiff = FillColorEnd.BlendAngle - FillColorStart.BlendAngle;
                    float angIncrement = angDiff / 100F;
                    ((IFillColorSuport)obj).FillingColor.BlendAngle = FillColorStart.BlendAngle + angIncrement * precentComplete;
                }
            }

            if (DrawColorStart.Color != Color.Empty && DrawColorEnd.Color != Color.Empty)
            {
                if (obj is IDrawColorSuport)
                {
                    ((IDrawColorSuport)obj).DrawingColor.Color = ApplyColour(precentComplete, DrawColorStart.Color, DrawColorEnd.Color);
                    // Pen width is interpolated the same way. From 1 to 5, it is 2 at 25 percent.
                    float penWidthDiff = DrawColorEnd.Width - DrawColorStart.Width;
                    float penWidthIncrement = penWidthDiff / 100F;
                    ((IDrawColorSuport)obj).DrawingColor.Width = DrawColorStart.Width + penWidthIncrement * precentComplete;
                }
            }
            
            // This always reports success, even when the object supports neither colour interface.
            return true;
        }

        /// <summary>
        /// Get generic name for property transform
        /// </summary>
        /// <returns></returns>
        public string DisplayName()
        {
            return "Colour Change";
        }

        /// <summary>
        /// Get transform as strnig
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "Change Colour";
        }

        /// <summary>
        /// Apply color transition 
        /// </summary>
        /// <param name="percentComplete"></param>
        /// <param name="startColor"></param>
        /// <param name="endColor"></param>
        /// <returns></returns>
        private Color ApplyColour(float percentComplete, Color startColor, Color endColor)
        {
            // Equal colours are returned as they are, alpha included, with no per-channel work.
            if (startColor == endColor)
                return startColor;

            // When only one side is Empty, the other colour is held for the whole run instead of
            // blending toward Empty.
            if (startColor == Color.Empty)
                return endColor;

            if (endColor == Color.Empty)
                return startColor;

            // Comparing two colors returns a color difference.
            int rDiff = endColor.R - startColor.R;
            int gDiff = endColor.G - startColor.G;
            int bDiff = endColor.B - startColor.B;

            // At 100 steps, we're going for 1% difference per level, so we divide.
            // So what we're doing here is determining the amount of color change per-level, one color at a time.
            float rStep = (rDiff / 100F);
            float gStep = (gDiff / 100F);
            float bStep = (bDiff / 100F);

            // Then, we determine the amount of change for whatever level we're currently on for each color.
            int newRDiff = (int)(startColor.R + (rStep * percentComplete));
            int newGDiff = (int)(startColor.G + (gStep * percentComplete));
            int newBDiff = (int)(startColor.B + (bStep * percentComplete));


            // Finally, we apply the changes to the colors.
            newRDiff = newRDiff < 0 ? 0 : newRDiff > 255 ? 255 : newRDiff;
            newBDiff = newBDiff < 0 ? 0 : newBDiff > 255 ? 255 : newBDiff;
            newGDiff = newGDiff < 0 ? 0 : newGDiff > 255 ? 255 : newGDiff;
            // Alpha is always set to 255, so any transparency in the start or end colour is
            // dropped.
            return Color.FromArgb(255, newRDiff, newGDiff, newBDiff);
        }
        #endregion

        #region Serialisation/Deserialisation Interface Implementation        
        /// <summary>
        /// Serialise the object properties to xml
        /// </summary>
        /// <returns></returns>
        public string toXml()
        {
            // These element names must match the case labels in InitialiseFromXml, or the values
            // will not load back.
            var xmlStr = "<" + nameof(ColorChange) + ">";
            xmlStr += "<FillColorStart>" + FillColorStart.toXml() + " </FillColorStart>";
            xmlStr += "<FillColorEnd>" + FillColorEnd.toXml() + " </FillColorEnd>";
            xmlStr += "<DrawColorStart>" + DrawColorStart.toXml() + " </DrawColorStart>";
            xmlStr += "<DrawColorEnd>" + DrawColorEnd.toXml() + " </DrawColorEnd>";
            xmlStr += " </" + nameof(ColorChange) + "> ";
            return xmlStr;
        }

        /// <summary>
        /// Initialise object properties from xml
        /// </summary>
        /// <param name="node"></param>
        public void InitialiseFromXml(XmlNode node)
        {
            // The node name must equal the runtime type name, so a subclass expects its own
            // element name.
            if (node.Name != GetType().Name)
                throw new Exception("Invalid file format");

            foreach (XmlNode childNode in node.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "FillColorStart":
                        // Only the first child node is read. Unknown elements are skipped, and a
                        // missing element leaves the constructor default in place.
                        FillColorStart.InitialiseFromXml(childNode.ChildNodes[0]);
                        break;
                    case "FillColorEnd":
                        FillColorEnd.InitialiseFromXml(childNode.ChildNodes[0]);
                        break;
                    case "DrawColorStart":
                        DrawColorStart.InitialiseFromXml(childNode.ChildNodes[0]);
                        break;
                    case "DrawColorEnd":
                        DrawColorEnd.InitialiseFromXml(childNode.ChildNodes[0]);
                        break;
                }
            }
        }
        #endregion

        #region ISlidecastIconSupport Implementation

        public Bitmap GetIcon()
        {
            return Icon;
        }

        public static Bitmap Icon => Resources.paint;
        #endregion
    }
}
