/*
 * Gives typed access to bitmaps embedded in the assembly under the resource name
 * LorvoDex.Show.Properties.Resources. Every property goes through one ResourceManager, created the
 * first time it is needed, and looks its image up by name. The stored object is cast to Bitmap.
 * The class keeps no images of its own; each property read goes back to the manager.
 */
namespace LorvoDex.Show.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The pixel effect icons, read from Properties/Resources.resx (blank placeholder images).
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Stays null until the ResourceManager property is first read.
        /// </summary>
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("LorvoDex.Show.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// GetObject returns null when no entry has this name, so a missing image gives a null
        /// Bitmap; an entry of another type makes the cast throw.
        /// </summary>
        internal static Bitmap video_48 { get { return (Bitmap)ResourceManager.GetObject("video_48"); } }
        internal static Bitmap snowflake_48 { get { return (Bitmap)ResourceManager.GetObject("snowflake_48"); } }
        internal static Bitmap tape { get { return (Bitmap)ResourceManager.GetObject("tape"); } }
        internal static Bitmap text48 { get { return (Bitmap)ResourceManager.GetObject("text48"); } }
        internal static Bitmap image { get { return (Bitmap)ResourceManager.GetObject("image"); } }
        internal static Bitmap ball_tennis { get { return (Bitmap)ResourceManager.GetObject("ball_tennis"); } }
        internal static Bitmap gradient_linear { get { return (Bitmap)ResourceManager.GetObject("gradient_linear"); } }
        /// <summary>
        /// Lookups are case-sensitive, so Meteor, Ripple and the other names must be spelt exactly
        /// as stored.
        /// </summary>
        internal static Bitmap Meteor { get { return (Bitmap)ResourceManager.GetObject("Meteor"); } }
        internal static Bitmap flash_swf { get { return (Bitmap)ResourceManager.GetObject("flash_swf"); } }
        internal static Bitmap spiral { get { return (Bitmap)ResourceManager.GetObject("spiral"); } }
        internal static Bitmap Ripple { get { return (Bitmap)ResourceManager.GetObject("Ripple"); } }
        internal static Bitmap clock { get { return (Bitmap)ResourceManager.GetObject("clock"); } }
        internal static Bitmap pinwheel { get { return (Bitmap)ResourceManager.GetObject("pinwheel"); } }
        internal static Bitmap mp4 { get { return (Bitmap)ResourceManager.GetObject("mp4"); } }
        internal static Bitmap rotate { get { return (Bitmap)ResourceManager.GetObject("rotate"); } }
        internal static Bitmap audio_equalizer { get { return (Bitmap)ResourceManager.GetObject("audio_equalizer"); } }
        internal static Bitmap countdown48 { get { return (Bitmap)ResourceManager.GetObject("countdown48"); } }
        internal static Bitmap texture_48 { get { return (Bitmap)ResourceManager.GetObject("texture_48"); } }
        internal static Bitmap tetris_48 { get { return (Bitmap)ResourceManager.GetObject("tetris_48"); } }
        internal static Bitmap spotlight_48 { get { return (Bitmap)ResourceManager.GetObject("spotlight_48"); } }
        internal static Bitmap mosaic { get { return (Bitmap)ResourceManager.GetObject("mosaic"); } }
        internal static Bitmap lines { get { return (Bitmap)ResourceManager.GetObject("lines"); } }
        internal static Bitmap marathon { get { return (Bitmap)ResourceManager.GetObject("marathon"); } }
        /// <summary>
        /// Like every property above, this one reads the image at each access rather than holding
        /// it.
        /// </summary>
        internal static Bitmap service_gas { get { return (Bitmap)ResourceManager.GetObject("service_gas"); } }
    }
}
