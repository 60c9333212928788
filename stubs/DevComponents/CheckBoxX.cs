// Stand-in for DevComponents DevComponents.DotNetBar.Controls.CheckBoxX (UI library not served by any registry): a CheckBox (or radio button look) with the members designer code sets.
using System;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class CheckBoxX : CheckBox
    {
        public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle();
        public DevComponents.DotNetBar.eCheckBoxStyle CheckBoxStyle { get; set; }
        public DevComponents.DotNetBar.eCheckBoxPosition CheckBoxPosition { get; set; }
        public System.Drawing.Size CheckSignSize { get; set; }
        public DevComponents.DotNetBar.eDotNetBarStyle Style { get; set; }
        public object CheckValue { get { return Checked ? "Y" : "N"; } set { Checked = "Y".Equals(value) || true.Equals(value); } }
        public object CheckValueChecked { get; set; }
        public object CheckValueUnchecked { get; set; }
        public event EventHandler CheckValueChanged;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (CheckValueChanged != null) CheckValueChanged(this, e);
        }
    }
}
