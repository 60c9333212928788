/*
 * Switches an object's visibility as one animation step. Transform sets the stored value on every
 * call, whatever the progress, so the object takes it from the first frame of the trigger.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using Lorvodex.Clip.Properties;

namespace Lorvodex.Clip
{
    /// <summary>
    /// Shows or hides the object from the start of its trigger.
    /// </summary>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Visibility : IPropertyTransform
    {
        [Category("Visibility"), Description("Visibility of the object once the animation starts"), DisplayName("Visible")]
        public bool Visible { get; set; }

        public Visibility()
        {
            Visible = false;
        }

        public bool Transform(IClipObject obj, float percentComplete)
        {
            // The percentage is not used, so the result is the same at every point of the
            // animation.
            obj.Visible = Visible;
            return true;
        }

        public string DisplayName()
        {
            return "Visibility";
        }

        public override string ToString()
        {
            // Lists show the action, Show or Hide, rather than the type name.
            return Visible ? "Show" : "Hide";
        }

        public virtual string toXml()
        {
            return SerialisationHelper.Serialise(this, null);
        }

        public void InitialiseFromXml(XmlNode node)
        {
            // Rejects a node written for another type before any property is read.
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
            get { return Resources.visibility; }
        }
    }
}
