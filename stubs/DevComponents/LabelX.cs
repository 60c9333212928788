// Stand-in for DevComponents DevComponents.DotNetBar.LabelX (UI library not served by any registry): a Label with the library's alignment and style members.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A fixed-size Label that strips markup from Text and maps TextAlignment as column and
    /// TextLineAlignment as row to ContentAlignment 1 &lt;&lt; (row·4 + column), so Far with Near
    /// gives TopRight.
    /// </summary>
    public class LabelX : Label
    {
        private StringAlignment textAlignment = StringAlignment.Near;
        private StringAlignment textLineAlignment = StringAlignment.Center;
        private bool wordWrap;

        public LabelX()
        {
            AutoSize = false;
            TextAlign = ContentAlignment.MiddleLeft;
        }

        public StyleSettings BackgroundStyle { get; } = new StyleSettings();

        public StringAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; UpdateTextAlign(); }
        }

        public StringAlignment TextLineAlignment
        {
            get { return textLineAlignment; }
            set { textLineAlignment = value; UpdateTextAlign(); }
        }

        public bool WordWrap
        {
            get { return wordWrap; }
            set { wordWrap = value; }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = Markup.ToPlainText(value); }
        }

        private void UpdateTextAlign()
        {
            int column = textAlignment == StringAlignment.Near ? 0 : textAlignment == StringAlignment.Center ? 1 : 2;
            int row = textLineAlignment == StringAlignment.Near ? 0 : textLineAlignment == StringAlignment.Center ? 1 : 2;
            TextAlign = (ContentAlignment)(1 << (row * 4 + column));
        }
    }
}
