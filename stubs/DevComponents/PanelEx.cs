// Stand-in for DevComponents DevComponents.DotNetBar.PanelEx (UI library not served by any registry): a Panel that shows its Text aligned by Style.Alignment.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        public StyleSettings Style { get; } = new StyleSettings();
        public StyleSettings StyleMouseDown { get; } = new StyleSettings();
        public StyleSettings StyleMouseOver { get; } = new StyleSettings();

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        /// <summary>
        /// Only the text is drawn here; the Style colors, gradient and border that DotNetBar's
        /// PanelEx paints are ignored.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrEmpty(Text))
                return;
            using (StringFormat format = new StringFormat())
            using (Brush brush = new SolidBrush(ForeColor))
            {
                format.Alignment = Style.Alignment;
                format.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(Markup.ToPlainText(Text), Font, brush, ClientRectangle, format);
            }
        }
    }
}
