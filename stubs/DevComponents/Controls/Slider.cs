// Stand-in for DevComponents DevComponents.DotNetBar.Controls.Slider (UI library not served by any registry): a TrackBar with the library's label and style members; values outside the range are clamped.
using System;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class Slider : TrackBar
    {
        public Slider()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            TickStyle = TickStyle.None;
            AutoSize = false;
            Maximum = 100;  // (a range the callers that set none need: Mosaic's default size is 12)
        }

        public StyleSettings BackgroundStyle { get; } = new StyleSettings();
        public bool FocusCuesEnabled { get; set; }
        public bool LabelVisible { get; set; }
        public int LabelWidth { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public new int Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public eOrientation SliderOrientation
        {
            get { return Orientation == Orientation.Vertical ? eOrientation.Vertical : eOrientation.Horizontal; }
            set { Orientation = value == eOrientation.Vertical ? Orientation.Vertical : Orientation.Horizontal; }
        }
    }
}
