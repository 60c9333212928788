// Stand-in for DevComponents DevComponents.Editors.IpAddressInput (UI library not served by any registry): a TextBox holding an IP address as its Value text.
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    public class IpAddressInput : TextBox, System.ComponentModel.ISupportInitialize
    {
        public StyleSettings BackgroundStyle { get; } = new StyleSettings();
        public InputButton ButtonFreeText { get; } = new InputButton();
        public eDotNetBarStyle Style { get; set; }
        public bool AutoOverwrite { get; set; }

        public event EventHandler ValueChanged;

        public string Value
        {
            get { return Text.Trim().Length == 0 ? null : Text.Trim(); }
            set { Text = value ?? ""; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EventHandler handler = ValueChanged;
            if (handler != null)
                handler(this, e);
        }

        // The designer brackets its settings with BeginInit/EndInit; nothing is deferred here.
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
