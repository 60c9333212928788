/*
 * Holds the description of one pixel effect: its shown name, icon, help text and the tag used to
 * pick it. All four are set in the constructor and read-only from outside.
 */
using System.Drawing;

namespace LorvoDex.Show.PixelEffects
{
    public class PixelEffectInfo
    {
        public PixelEffectInfo(string displayName, Bitmap icon, string helpText, string tag)
        {
            DisplayName = displayName;
            Icon = icon;
            HelpText = helpText;
            Tag = tag;
        }

        public string DisplayName { get; private set; }

        public Bitmap Icon { get; private set; }

        public string HelpText { get; private set; }

        public string Tag { get; private set; }
    }
}
