// Stand-in for DevComponents DevComponents.DotNetBar.Controls.ReflectionImage (UI library not served by any registry): shows an image, here a PictureBox.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class ReflectionImage : PictureBox
    {
        public ReflectionImage()
        {
            SizeMode = PictureBoxSizeMode.CenterImage;
        }

        public StyleSettings BackgroundStyle { get; } = new StyleSettings();
    }
}
