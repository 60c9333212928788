/*
 * Holds the options TextPlayer reads when it starts each ticker effect, together with the queue
 * limit and the output target. The constructor sets the defaults: at most 5 queued messages, bold
 * 50-point sans-serif text, yellow on red, no rotation or vertical scrolling, and an AuxChannel
 * target.
 */
using System.Drawing;
using System.Runtime.InteropServices.ComTypes;
using LorvoDex.Generic;
using LorvoDex.Show.PixelEffects;
using LorvoDex.Show;

namespace ShowPlayer
{
    public class TextPlayerSettings
    {
        // Text player settings
        public System.Drawing.Font font { get; set; }
        public System.Drawing.Color BackColor { get; set; }
        public System.Drawing.Color Color { get; set; }
        public bool Vertical { get; set; }
        public bool Rotate { get; set; }
        public bool OnlyDisplayWhenIdle { get; set; }
        public int MaxQueueLength { get; set; }

        /// <summary>
        /// TextPlayer checks this for IGridRow before drawing and for AuxChannel to choose between
        /// the video player and pixel output.
        /// </summary>
        public LorvoDex.Generic.IPixelLayout displayItem = null;

        /// <summary>
        /// LoadWordFilter takes its file name and built-in flag as arguments, so these values only
        /// take effect when a caller passes them.
        /// </summary>
        public string WordFilterFilename { get; set; } = null;
        public bool IncludeDefaultWords { get; set; } = true;


        internal TextPlayerSettings()
        {
            this.MaxQueueLength = 5;
            this.font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 50, System.Drawing.FontStyle.Bold);
            this.BackColor = Color.Red;
            this.Color = Color.Yellow;
            this.Rotate = false;
            this.Vertical = false;
            this.displayItem = new AuxChannel();
            this.WordFilterFilename = null;
            this.IncludeDefaultWords = true;
        }

    }
}
