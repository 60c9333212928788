/*
 * Declares three vertical alignment choices; TickerTape uses them to place its text at the top,
 * bottom or centre.
 */
using LorvoDex.Protocols;
using System.Xml.Serialization;
using LorvoDex.Wave;

namespace LorvoDex.Pixel2D
{
    public enum VerticalAlignment
    {
        Top,
        Bottom,
        Center
    }
}
