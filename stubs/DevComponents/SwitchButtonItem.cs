// Stand-in for DevComponents DevComponents.DotNetBar.SwitchButtonItem (UI library not served by any registry): an on/off item of a bar, a menu item checked on click that shows its state in its on or off colours.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SwitchButtonItem : BaseItem
    {
        public SwitchButtonItem()
        {
            CheckOnClick = true;
        }

        public event EventHandler ValueChanged;

        public bool TextVisible { get; set; }
        public string OnText { get; set; }
        public string OffText { get; set; }
        public bool SwitchClickTogglesValue { get; set; }
        public System.Drawing.Color OnBackColor { get; set; }
        public System.Drawing.Color OffBackColor { get; set; }
        public System.Drawing.Color OnTextColor { get; set; }
        public System.Drawing.Color OffTextColor { get; set; }

        public bool Value
        {
            get { return Checked; }
            set { Checked = value; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            EventHandler handler = ValueChanged;
            if (handler != null)
                handler(this, e);
        }

        // The item shows its state: its on or off colours, with its on or off text when set.
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle bounds = new Rectangle(Point.Empty, Size);
            using (Brush back = new SolidBrush(Value ? OnBackColor : OffBackColor))
                e.Graphics.FillRectangle(back, bounds);
            string text = Value ? OnText : OffText;
            TextRenderer.DrawText(e.Graphics, string.IsNullOrEmpty(text) ? Text : text, Font, bounds, Enabled ? (Value ? OnTextColor : OffTextColor) : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
