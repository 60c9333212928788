/*
 * Fades a clip object by working out one alpha value between OpacityStart and OpacityEnd, then
 * writing it into the object's fill, blend and outline colours. The red, green and blue channels
 * of those colours stay as they are. Transform works only from its arguments and the two
 * properties, so it keeps no state between calls and can be called for any percentage in any
 * order. The properties round-trip through SerialisationHelper, and the XML node must be named
 * after the runtime type before it is read.
 */
using System;
using System.Xml;
using Lorvodex.Clip.Properties;
using System.Drawing;
using System.ComponentModel;

namespace Lorvodex.Clip
{
    /// <summary>
    /// Animate clip object using fade transition
    /// </summary>
    [Serializable]
    public class Fade : IPropertyTransform
    {
        #region Attributes
        /// <summary>
        /// Start opacity for the animation
        /// </summary>
        [Category("Fade"), Description("Start Opacity of the Object"), DisplayName("Opacity Start")]
        public int OpacityStart { get; set; }

        /// <summary>
        /// End opacity for the animation
        /// </summary>
        [Category("Fade"), Description("End Opacity of the Object"), DisplayName("Opacity End")]
        public int OpacityEnd { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Opacities are alpha values; anything outside 0 to 255 is accepted here and is only
        /// clamped when Transform computes the current alpha.
        /// </summary>
        public Fade(int opacityStart, int opacityEnd)
        {
            OpacityStart = opacityStart;
            OpacityEnd = opacityEnd;
        }

        /// <summary>
        /// Defaults give a fade from fully opaque to fully transparent.
        /// </summary>
        public Fade()
        {
            OpacityStart = 255;
            OpacityEnd = 0;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Apply new opacity to the object color
        /// </summary>
        /// <param name="percentComplete"></param>
        /// <returns></returns>
        public bool Transform(IClipObject obj, float percentComplete)
        {
            // The alpha moves linearly with percentComplete on a 0 to 100 scale. Example with the
            // defaults at 40: the difference is -255, the step per percent is -2.55, and 255 +
            // (-2.55 × 40) = 153.
            float opacityDiff = OpacityEnd - OpacityStart;
            float opacityIncrement = opacityDiff / 100F;

            int opacity = (int) (OpacityStart + opacityIncrement*percentComplete);
            // Clamped because Color.FromArgb throws for an alpha outside 0 to 255, which
            // percentages above 100 or out-of-range properties would produce.
            opacity = opacity < 0 ? 0 : opacity > 255 ? 255 : opacity;
            
            if (obj is IFillColorSuport)
            {
                // Empty colours are skipped, so an unset fill or gradient colour is not turned
                // into black carrying the new alpha.
                if (((IFillColorSuport)obj).FillingColor.Color != Color.Empty)
                    ((IFillColorSuport)obj).FillingColor.Color = Color.FromArgb(opacity, ((IFillColorSuport)obj).FillingColor.Color.R,
                                                                             ((IFillColorSuport)obj).FillingColor.Color.G,
                                                                             ((IFillColorSuport)obj).FillingColor.Color.B);
                if (((IFillColorSuport)obj).FillingColor.BlendToColor != Color.Empty)
                    ((IFillColorSuport)obj).FillingColor.BlendToColor = Color.FromArgb(opacity,
                                                                                    ((IFillColorSuport)obj).FillingColor.BlendToColor.R,
                                                                                        ((IFillColorSuport)obj).FillingColor.BlendToColor.G,
                                                                                        ((IFillColorSuport)obj).FillingColor.BlendToColor.B);
            }

            // Only the outline colour is faded; the outline width is left untouched.
            if (obj is IDrawColorSuport && ((IDrawColorSuport)obj).DrawingColor.Color != Color.Empty)
                ((IDrawColorSuport)obj).DrawingColor.Color = Color.FromArgb(opacity, ((IDrawColorSuport)obj).DrawingColor.Color.R,
                                                                        ((IDrawColorSuport)obj).DrawingColor.Color.G,
                                                                        ((IDrawColorSuport)obj).DrawingColor.Color.B);
            return true;
        }

        /// <summary>
        /// Get generic name for property transform
        /// </summary>
        /// <returns></returns>
        public string DisplayName()
        {
            return "Fade";
        }

        /// <summary>
        /// Get transform as string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The label follows the direction: falling opacity reads as a fade down, rising as a
            // fade up, and equal values as plain Fade.
            if (OpacityEnd < OpacityStart)
                return "Fade Down";
            else if (OpacityEnd > OpacityStart)
                return "Fade Up";
            else
                return "Fade";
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
            // The element name must match the runtime type name, so XML written for another
            // transform is rejected before any property is set.
            if (node.Name != GetType().Name)
                throw new Exception("Invalid file format");

            SerialisationHelper.SetPropertiesFromXml(this, node);
        }
        #endregion

        #region ISlidecastIconSupport Implementation
        public Bitmap GetIcon()
        {
            return Fade.Icon;
        }

        public static Bitmap Icon
        {
            get { return Resources.alpha; }
        }
        #endregion
    }
}
