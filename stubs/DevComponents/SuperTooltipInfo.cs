// Stand-in for DevComponents DevComponents.DotNetBar.SuperTooltipInfo (UI library not served by any registry): header, body and footer of a tooltip.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public class SuperTooltipInfo
    {
        public string HeaderText { get; set; }
        public string FooterText { get; set; }
        public string BodyText { get; set; }
        public Image BodyImage { get; set; }
        public Image FooterImage { get; set; }
        public eTooltipColor Color { get; set; }
        public SuperTooltipInfo() { }
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        {
            HeaderText = headerText; FooterText = footerText; BodyText = bodyText; BodyImage = bodyImage; FooterImage = footerImage; Color = color;
        }
    }
}
