// Stand-in for DevComponents DevComponents.DotNetBar.LabelX (UI library not served by any registry): a Label with the styling members designer code sets.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool WordWrap { get; set; }
        public bool SingleLineColor { get; set; }
        public Color BorderColor { get; set; }

        /// <summary>Horizontal alignment, mapped onto Label.TextAlign.</summary>
        public StringAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; ApplyAlign(); }
        }
        public StringAlignment TextLineAlignment
        {
            get { return textLineAlignment; }
            set { textLineAlignment = value; ApplyAlign(); }
        }
        private StringAlignment textAlignment = StringAlignment.Near;
        private StringAlignment textLineAlignment = StringAlignment.Center;

        private void ApplyAlign()
        {
            int h = textAlignment == StringAlignment.Near ? 0 : textAlignment == StringAlignment.Center ? 1 : 2;
            int v = textLineAlignment == StringAlignment.Near ? 0 : textLineAlignment == StringAlignment.Center ? 1 : 2;
            ContentAlignment[] map = {
                ContentAlignment.TopLeft, ContentAlignment.TopCenter, ContentAlignment.TopRight,
                ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight,
                ContentAlignment.BottomLeft, ContentAlignment.BottomCenter, ContentAlignment.BottomRight };
            TextAlign = map[v * 3 + h];
        }
    }
}
