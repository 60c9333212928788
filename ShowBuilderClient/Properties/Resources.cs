/*
 * Serves the embedded images by name. The ResourceManager is made once, on first access, for the
 * base name and this type's assembly, and each image property looks its entry up through it and
 * casts it to Bitmap.
 */
namespace LorvoDex.ShowBuilderClient.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The button images of the layout review form, read from Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("LorvoDex.ShowBuilderClient.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// A name with no entry in the resources gives null.
        /// </summary>
        internal static Bitmap next_48 { get { return (Bitmap)ResourceManager.GetObject("next_48"); } }
        internal static Bitmap info_48 { get { return (Bitmap)ResourceManager.GetObject("info_48"); } }
        internal static Bitmap magic_48 { get { return (Bitmap)ResourceManager.GetObject("magic_48"); } }
    }
}
