// Stand-in for the hidden Flash player form (the Flash ActiveX host, which can't be had here) from
// which the ShockwaveFlash pixel effect grabs frames: a plain form that plays nothing and yields
// one frame per 1 KB of the file (at least one), each a shade taken from the file's bytes.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LorvoDex.Show.PixelEffects
{
    public class OffscreenShockwaveForm : Form
    {
        private byte[] content = new byte[0];

        public OffscreenShockwaveForm(bool visible)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            if (!visible)
                Opacity = 0;
        }

        public int TotalFrames { get; private set; }

        public void LoadMovie(string filename)
        {
            content = File.Exists(filename) ? File.ReadAllBytes(filename) : new byte[0];
            TotalFrames = content.Length == 0 ? 0 : content.Length / 1024 + 1;
        }

        /// <summary>
        /// The frames are made on request, so there is nothing to capture ahead.
        /// </summary>
        public void CaptureFrames()
        {
        }

        public Bitmap GetFrameAsBitmap(int frameId)
        {
            if (content.Length == 0) return null;
            Bitmap bmp = new Bitmap(Width > 0 ? Width : 1, Height > 0 ? Height : 1);
            int b = content[(frameId * 1024) % content.Length];
            using (Graphics g = Graphics.FromImage(bmp))
                g.Clear(Color.FromArgb(b, (b * 3) & 0xFF, 255 - b));
            return bmp;
        }
    }
}
