/*
 * Enlarges a clip object by a fixed multiple and can swap in its own fill and outline colours for
 * the whole run, then puts size and colours back at completion. The first Transform call below 99
 * percent captures the object's size and its current colour objects into non-serialized fields.
 * Later calls reapply the multiple to that captured size, so the growth does not compound. A call
 * at exactly 100 restores from those fields and clears the captured size, which lets the next run
 * capture afresh.
 */
using System;
using System.Xml;
using Lorvodex.Clip.Properties;
using System.Drawing;
using System.ComponentModel;

namespace Lorvodex.Clip
{
    /// <summary>
    /// Animate clip object using pulse transition
    /// </summary>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Pulse : IPropertyTransform
    {
        #region Attributes
        /// <summary>
        /// Scaling factor for the animation
        /// </summary>
        [Category("Pulse"), Description("Mutiplication factor for size"), DisplayName("Factor")]
        public float Factor { get; set; }

        [Category("Color"), Description("Outline Colour of the Object"), DisplayName("Outline Colour")]
        public DrawingColor DrawingColor { get; set; }

        [Category("Color"), Description("Fill Colour of the Object"), DisplayName("Fill Colour")]
        public FillingColor FillingColor { get; set; }

        /// <summary>
        /// SizeF.Empty marks that nothing has been captured yet. These three fields belong to the
        /// object of the first call in a run and are excluded from binary serialization.
        /// </summary>
        [NonSerialized]
        SizeF originalSize = SizeF.Empty;

        [NonSerialized]
        FillingColor originalFillingColor;

        [NonSerialized]
        DrawingColor originalDrawingColor;
        #endregion

        #region Constructors
        public Pulse()
        {
            // A factor of 2 doubles width and height while the pulse is active.
            Factor = 2.0f;
            DrawingColor = new DrawingColor();
            FillingColor = new FillingColor();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Apply new scaling factor to the object size
        /// </summary>
        /// <param name="percentComplete"></param>
        /// <returns></returns>
        public bool Transform(IClipObject obj, float percentComplete)
        {
            if (percentComplete < 99f)
            {
                if (originalSize == SizeF.Empty)
                {
                    this.originalSize = new SizeF(obj.Width, obj.Height);

                    if (obj is IFillColorSuport)
                        this.originalFillingColor = ((IFillColorSuport)obj).FillingColor;

                    if (obj is IDrawColorSuport)
                        this.originalDrawingColor = ((IDrawColorSuport)obj).DrawingColor;
                }

                // Colours are replaced only when this pulse has a non-empty colour of its own;
                // otherwise the object keeps its current colour.
                if (FillingColor != null && obj is IFillColorSuport && FillingColor.Color != Color.Empty)
                    ((IFillColorSuport) obj).FillingColor = FillingColor;

                if (DrawingColor != null && obj is IDrawColorSuport && DrawingColor.Color != Color.Empty)
                    ((IDrawColorSuport)obj).DrawingColor = DrawingColor;

                // Scaling always starts from the captured size, so a 40×20 object with factor 2 is
                // 80×40 on every call rather than growing further.
                obj.Width = this.originalSize.Width * this.Factor;
                obj.Height = this.originalSize.Height * this.Factor;
            }
            else if (percentComplete == 100 && originalSize != SizeF.Empty)
            {
                // Restoration needs percentComplete to be exactly 100 and a captured size; values
                // from 99 up to but not including 100 leave the object as the last call set it.
                obj.Width = this.originalSize.Width;
                obj.Height = this.originalSize.Height;
                // Clearing the captured size makes the next call below 99 capture the object's
                // state again.
                this.originalSize = SizeF.Empty;

                // The saved colours are put back only when this pulse replaced them, that is when
                // its own colour is set and non-empty.
                if (this.originalFillingColor != null && obj is IFillColorSuport && FillingColor != null && FillingColor.Color != Color.Empty)
                    ((IFillColorSuport)obj).FillingColor = this.originalFillingColor;

                if (this.originalDrawingColor != null && obj is IDrawColorSuport && DrawingColor != null && DrawingColor.Color != Color.Empty)
                    ((IDrawColorSuport) obj).DrawingColor = this.originalDrawingColor;
            }
            return true;
        }

        /// <summary>
        /// Get generic name for property transform
        /// </summary>
        /// <returns></returns>
        public string DisplayName()
        {
            return "Pulse";
        }

        /// <summary>
        /// Get transform as string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "Pulse";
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
            get { return Resources.audio_volume_bars; }
        }
        #endregion
    }
}
