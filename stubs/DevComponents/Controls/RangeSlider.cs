// Stand-in for DevComponents DevComponents.DotNetBar.Controls.RangeSlider (UI library not served by any registry): a slider with a low and a high thumb; dragging the nearer thumb changes Value and raises ValueChanged.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// Maps values to pixels inside a 6-pixel margin at each end: XOf scales (v − Minimum) over the
    /// track width, and ValueAt reverses that, rounding and clamping to Minimum..Maximum. A left
    /// press picks the nearer thumb, the low one on a tie, and every move until release sets Value
    /// with the low end kept at or under the high end. Value repaints and raises ValueChanged only
    /// when Min or Max differs.
    /// </summary>
    public class RangeSlider : Control
    {
        private const int Margin2 = 6;
        private int minimum;
        private int maximum = 100;
        private RangeValue value = new RangeValue(0, 100);
        private int dragging = -1;

        public RangeSlider()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
        }

        public event EventHandler ValueChanged;

        public StyleSettings BackgroundStyle { get; } = new StyleSettings();
        public bool FocusCuesEnabled { get; set; }
        public string RangeTooltipFormat { get; set; }
        public bool ShowRangeTooltip { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eTicksPosition TicksPosition { get; set; }
        public int TicksStep { get; set; }
        public int MinimumAbsoluteRange { get; set; }
        public Color RangeValueColor { get; set; } = Color.Empty;

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; Invalidate(); }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; Invalidate(); }
        }

        public RangeValue Value
        {
            get { return value; }
            set
            {
                if (this.value.Min == value.Min && this.value.Max == value.Max)
                    return;
                this.value = value;
                Invalidate();
                EventHandler handler = ValueChanged;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
        }

        private int XOf(int v)
        {
            int span = Math.Max(1, maximum - minimum);
            return Margin2 + (int)((long)(Width - 2 * Margin2) * (v - minimum) / span);
        }

        private int ValueAt(int x)
        {
            int span = maximum - minimum;
            int width = Math.Max(1, Width - 2 * Margin2);
            int v = minimum + (int)Math.Round((double)(x - Margin2) * span / width);
            return Math.Max(minimum, Math.Min(maximum, v));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = Height / 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, Margin2, y, Width - Margin2, y);
            Color range = RangeValueColor.IsEmpty ? SystemColors.Highlight : RangeValueColor;
            using (Pen pen = new Pen(range, 3))
                e.Graphics.DrawLine(pen, XOf(value.Min), y, XOf(value.Max), y);
            foreach (int v in new[] { value.Min, value.Max })
            {
                Rectangle thumb = new Rectangle(XOf(v) - 4, y - 7, 8, 14);
                e.Graphics.FillRectangle(SystemBrushes.Control, thumb);
                e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, thumb);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            dragging = Math.Abs(e.X - XOf(value.Min)) <= Math.Abs(e.X - XOf(value.Max)) ? 0 : 1;
            Drag(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging >= 0)
                Drag(e.X);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = -1;
        }

        private void Drag(int x)
        {
            int v = ValueAt(x);
            if (dragging == 0)
                Value = new RangeValue(Math.Min(v, value.Max), value.Max);
            else
                Value = new RangeValue(value.Min, Math.Max(v, value.Min));
        }
    }
}
