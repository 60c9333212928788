// Stand-in for DevComponents DevComponents.DotNetBar.Controls.TextBoxX (UI library not served by any registry): a TextBox with watermark, border style and the custom button (opened by F4 or a double click).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// Raises ButtonCustomClick on F4 or a double click while ButtonCustom is visible, and with
    /// PreventEnterBeep marks Enter handled in single-line mode.
    /// </summary>
    public class TextBoxX : TextBox
    {
        public StyleSettings Border { get; } = new StyleSettings();
        public InputButton ButtonCustom { get; } = new InputButton();
        public string WatermarkText { get; set; }
        public Color DisabledBackColor { get; set; }
        public bool PreventEnterBeep { get; set; }

        public event EventHandler ButtonCustomClick;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 && ButtonCustom.Visible)
            {
                OnButtonCustomClick(EventArgs.Empty);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (PreventEnterBeep && e.KeyChar == '\r' && !Multiline)
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            if (ButtonCustom.Visible)
                OnButtonCustomClick(e);
            base.OnDoubleClick(e);
        }

        protected virtual void OnButtonCustomClick(EventArgs e)
        {
            EventHandler handler = ButtonCustomClick;
            if (handler != null)
                handler(this, e);
        }
    }
}
