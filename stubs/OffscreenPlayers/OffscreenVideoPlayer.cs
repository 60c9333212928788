// Stand-in for the hidden video player form (a media player host that can't be had here) from
// which the Video pixel effect grabs frames: a plain form that decodes nothing and yields, for
// each frame number, a frame of its size whose shade runs through the file's own bytes.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LorvoDex.Show.PixelEffects
{
    public class OffscreenVideoPlayer : Form
    {
        private byte[] content = new byte[0];

        /// <summary>
        /// visible: show the player on screen rather than off it.
        /// </summary>
        public OffscreenVideoPlayer(bool visible)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            if (!visible)
                Opacity = 0;
        }

        public void LoadMovie(string filename)
        {
            content = File.Exists(filename) ? File.ReadAllBytes(filename) : new byte[0];
        }

        /// <summary>
        /// Frame frameId at the player's size; null before a movie is loaded.
        /// </summary>
        public Bitmap GetFrameAsBitmap(int frameId)
        {
            if (content.Length == 0) return null;
            Bitmap bmp = new Bitmap(Width > 0 ? Width : 1, Height > 0 ? Height : 1);
            int b = content[frameId % content.Length];
            using (Graphics g = Graphics.FromImage(bmp))
                g.Clear(Color.FromArgb(b, 255 - b, (b * 7) & 0xFF));
            return bmp;
        }
    }
}
