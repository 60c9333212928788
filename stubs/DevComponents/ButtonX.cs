// Stand-in for DevComponents DevComponents.DotNetBar.ButtonX (UI library not served by any registry): a Button with the library's style, image and tooltip members.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonX : Button
    {
        private eImagePosition imagePosition = eImagePosition.Left;
        private eButtonTextAlignment textAlignment = eButtonTextAlignment.Center;
        private string tooltip;
        private ToolTip toolTip;
        private bool isChecked;

        /// <summary>
        /// ColorTable, Style, Shape and ImageTextSpacing are only stored and nothing paints with
        /// them, unlike DotNetBar, where they set the button's look.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public object Shape { get; set; }
        public Size ImageFixedSize { get; set; }
        public int ImageTextSpacing { get; set; }

        public bool Checked
        {
            get { return isChecked; }
            // The checked state shows here only as FlatStyle.Flat, whereas DotNetBar paints it in
            // the button's own style.
            set { isChecked = value; FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard; }
        }

        public eImagePosition ImagePosition
        {
            get { return imagePosition; }
            set
            {
                imagePosition = value;
                switch (value)
                {
                    case eImagePosition.Top: TextImageRelation = TextImageRelation.ImageAboveText; break;
                    case eImagePosition.Bottom: TextImageRelation = TextImageRelation.TextAboveImage; break;
                    case eImagePosition.Right: TextImageRelation = TextImageRelation.TextBeforeImage; break;
                    default: TextImageRelation = TextImageRelation.ImageBeforeText; break;
                }
            }
        }

        public eButtonTextAlignment TextAlignment
        {
            get { return textAlignment; }
            set
            {
                textAlignment = value;
                TextAlign = value == eButtonTextAlignment.Left ? ContentAlignment.MiddleLeft
                    : value == eButtonTextAlignment.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
            }
        }

        public string Tooltip
        {
            get { return tooltip; }
            set
            {
                tooltip = value;
                if (toolTip == null)
                    toolTip = new ToolTip();
                toolTip.SetToolTip(this, value);
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = Markup.ToPlainText(value); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && toolTip != null)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
