using System.Drawing;
using LorvoDex.Generic;

namespace LorvoDex.Pixel2D
{
    /// <summary>
    /// A moving point of a 2D animation (a chase line, a bullet, a spiral pixel). Directions name
    /// the way it travels: N2S (Down) starts at the top row, S2N (Up) at the bottom, W2E (Right) at
    /// the left column and E2W (Left) at the right one.
    /// </summary>
    public class AnimationPixel
    {
        public int X { get; set; }
        public int Y { get; set; }

        public AnimationPixel(int x, int y)
        {
            X = x;
            Y = y;
        }

        public AnimationPixel(AnimationPixel orig)
            : this(orig.X, orig.Y)
        {
        }

        /// <summary>
        /// At the start edge for direction, offset pixels before it (so it enters that much later).
        /// </summary>
        public AnimationPixel(Direction direction, int offset, int width, int height)
        {
            Start(direction, width, height);
            Forward(direction, -offset);
        }

        /// <summary>
        /// At the start edge for direction, moved offset pixels along move (bullets side by side).
        /// </summary>
        public AnimationPixel(Direction direction, Direction move, int offset, int width, int height)
        {
            Start(direction, width, height);
            Forward(move, width, height, offset);
        }

        private void Start(Direction direction, int width, int height)
        {
            X = direction == Direction.Left ? width - 1 : 0;
            Y = direction == Direction.Up ? height - 1 : 0;
        }

        /// <summary>
        /// Moves step pixels without bounds.
        /// </summary>
        public void Forward(Direction direction, int step)
        {
            switch (direction)
            {
                case Direction.Left: X -= step; break;
                case Direction.Right: X += step; break;
                case Direction.Up: Y -= step; break;
                case Direction.Down: Y += step; break;
            }
        }

        /// <summary>
        /// Moves step pixels, wrapping round the display; true when it wrapped (one pass done).
        /// </summary>
        public bool Forward(Direction direction, int width, int height, int step)
        {
            Forward(direction, step);
            bool wrapped = false;
            if (width > 0 && (X < 0 || X >= width)) { X = ((X % width) + width) % width; wrapped = true; }
            if (height > 0 && (Y < 0 || Y >= height)) { Y = ((Y % height) + height) % height; wrapped = true; }
            return wrapped;
        }

        /// <summary>
        /// Draws the pixel in the effect's shade and tail pixels behind it fading into the
        /// background. False when the pixel and its whole tail are off the display.
        /// </summary>
        public bool DrawWithTail(IColourEffect effect, IColourEffect background, Show.PixelItem display, int tail, Direction direction)
        {
            bool drawn = false;
            AnimationPixel p = new AnimationPixel(this);
            for (int i = 0; i <= tail; i++)
            {
                if (p.X >= 0 && p.Y >= 0 && p.X < display.Width && p.Y < display.Height)
                {
                    Color fg = effect.GetShade(p.X, p.Y);
                    Color bg = background == null ? Color.Black : background.GetShade(p.X, p.Y);
                    float f = (float)i / (tail + 1);
                    display.SetColour(p.X, p.Y, Color.FromArgb((int)(fg.R + (bg.R - fg.R) * f), (int)(fg.G + (bg.G - fg.G) * f), (int)(fg.B + (bg.B - fg.B) * f)));
                    drawn = true;
                }
                p.Forward(direction, -1);
            }
            return drawn;
        }
    }
}
