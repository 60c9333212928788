// Stand-in for DevComponents DevComponents.DotNetBar.SuperTooltipInfo (UI library not served by any registry): header, body and footer text of a tooltip.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public class SuperTooltipInfo
    {
        public SuperTooltipInfo()
        {
        }

        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        {
            HeaderText = headerText;
            FooterText = footerText;
            BodyText = bodyText;
            BodyImage = bodyImage;
            FooterImage = footerImage;
            Color = color;
        }

        public string HeaderText { get; set; }
        public string FooterText { get; set; }
        public string BodyText { get; set; }
        public Image BodyImage { get; set; }
        public Image FooterImage { get; set; }
        public eTooltipColor Color { get; set; }

        /// <summary>
        /// Images and Color are dropped and markup is stripped, whereas DotNetBar's SuperTooltip
        /// draws images and formatted text.
        /// </summary>
        internal string PlainText
        {
            get
            {
                string text = string.IsNullOrEmpty(HeaderText) ? "" : HeaderText;
                if (!string.IsNullOrEmpty(BodyText))
                    text = text.Length == 0 ? BodyText : text + "\n" + BodyText;
                if (!string.IsNullOrEmpty(FooterText))
                    text = text + "\n" + FooterText;
                return Markup.ToPlainText(text);
            }
        }
    }
}
