/*
 * A named library entry pairs a pixel effect with combinable flags for the pixel layouts it suits
 * and a playback style. The copy constructor clones the effect, or leaves it null when the source
 * has none.
 */
using LorvoDex.Generic;
using System;


namespace Lorvodex.Library
{
    public class LibraryItem
    {
        /// <summary>
        /// Flags may be combined. PixelLibrary filters them with a bitwise AND, so an entry marked
        /// NONE matches no suitability query.
        /// </summary>
        [Flags]
        public enum ESuitability
        {
            NONE                = 0x000,
            PIXEL_STRINGS       = 0x001,
            PIXEL_GRIDS         = 0x002,
            PIXEL_MEGATREE      = 0x004,
            PIXEL_MULTIPLE      = 0x008
        }

        public enum EStyle
        {
            ONE_SHOT = 1,
            REPEATING = 2,
            STATIC = 3,
            STATIC_SETABLE_COLOR = 4,
        }

        public string Name { get; set; }
        public ESuitability Suitability { get; set; }
        public EStyle Style { get; set; }
        public IPlayPixelEffect Effect { get; set; }

        public LibraryItem()
        {

        }

        public LibraryItem(LibraryItem orig)
        {
            Name = orig.Name;
            Suitability = orig.Suitability;
            Style = orig.Style;
            if (orig.Effect != null)
                Effect = orig.Effect.Clone();
        }
    }
}
