/*
 * Gives the image library typed access to its embedded images by name.
 */
namespace Lorvodex.ImageLibrary.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The images the image library's forms show, read from Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Created on first use and then reused for every lookup.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Lorvodex.ImageLibrary.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Each property looks its image up by name on every call and casts it to Bitmap.
        /// </summary>
        internal static Bitmap import { get { return (Bitmap)ResourceManager.GetObject("import"); } }
        internal static Bitmap cross1 { get { return (Bitmap)ResourceManager.GetObject("cross1"); } }
        internal static Bitmap check_mark { get { return (Bitmap)ResourceManager.GetObject("check_mark"); } }
    }
}
