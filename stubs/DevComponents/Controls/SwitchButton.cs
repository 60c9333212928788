// Stand-in for DevComponents DevComponents.DotNetBar.Controls.SwitchButton (UI library not served by any registry): an on/off switch, here a push-like CheckBox showing OnText or OffText.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// A button-looking CheckBox whose Value is Checked; UpdateLook shows OnText or OffText and
    /// applies any non-empty on or off colors on each change, and ValueChanged follows
    /// CheckedChanged.
    /// </summary>
    public class SwitchButton : CheckBox
    {
        private string onText = "ON";
        private string offText = "OFF";

        public SwitchButton()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            UpdateLook();
        }

        public event EventHandler ValueChanged;

        public StyleSettings BackgroundStyle { get; } = new StyleSettings();
        public eDotNetBarStyle Style { get; set; }
        public Color OnBackColor { get; set; } = Color.Empty;
        public Color OffBackColor { get; set; } = Color.Empty;
        public Color OnTextColor { get; set; } = Color.Empty;
        public Color OffTextColor { get; set; } = Color.Empty;

        public bool Value
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public string OnText
        {
            get { return onText; }
            set { onText = value; UpdateLook(); }
        }

        public string OffText
        {
            get { return offText; }
            set { offText = value; UpdateLook(); }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            UpdateLook();
            base.OnCheckedChanged(e);
            EventHandler handler = ValueChanged;
            if (handler != null)
                handler(this, e);
        }

        private void UpdateLook()
        {
            Text = Checked ? onText : offText;
            Color fore = Checked ? OnTextColor : OffTextColor;
            if (!fore.IsEmpty)
                ForeColor = fore;
            Color back = Checked ? OnBackColor : OffBackColor;
            if (!back.IsEmpty)
                BackColor = back;
        }
    }
}
