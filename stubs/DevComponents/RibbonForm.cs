// Stand-in for DevComponents DevComponents.DotNetBar.RibbonForm (UI library not served by any registry): a window hosting a ribbon, here a Form.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class RibbonForm : Form
    {
        public bool EnableGlass { get; set; }

        /// <summary>
        /// A window larger than the screen is shown within it, as Windows shows it (its ribbon
        /// then scrolls to the groups past its edge).
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Rectangle area = Screen.FromControl(this).WorkingArea;
            Size = new Size(Math.Min(Width, area.Width), Math.Min(Height, area.Height));
            Location = new Point(Math.Max(area.X, Math.Min(Left, area.Right - Width)), Math.Max(area.Y, Math.Min(Top, area.Bottom - Height)));
            base.OnLoad(e);
        }
    }
}
