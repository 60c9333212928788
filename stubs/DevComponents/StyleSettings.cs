// Helper of the DevComponents DevComponents.DotNetBar stand-in (UI library not served by any registry): the style object behind Style, BackgroundStyle, Border and TitleStyle; settable values with no effect on drawing.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public class StyleSettings
    {
        public string Class { get; set; } = "";
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public StringAlignment Alignment { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public Color BackColor { get; set; } = Color.Empty;
        public SchemeColor BackColor2 { get; set; } = new SchemeColor();
        public SchemeColor BackColor1 { get; set; } = new SchemeColor();
        public SchemeColor ForeColor { get; set; } = new SchemeColor();
        public SchemeColor BorderColor { get; set; } = new SchemeColor();
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public int GradientAngle { get; set; }
        public Image BackgroundImage { get; set; }
        public eStyleBackgroundImage BackgroundImagePosition { get; set; }
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int BorderWidth { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public Color BorderBottomColor { get; set; } = Color.Empty;
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
    }
}
