// Stand-in for DevComponents DevComponents.DotNetBar.SuperTooltip (UI library not served by any registry): shows a SuperTooltipInfo as a plain ToolTip.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SuperTooltip : Component
    {
        private readonly ToolTip tip = new ToolTip();
        public SuperTooltip() { }
        public SuperTooltip(IContainer container) { container.Add(this); }
        public string LicenseKey { get; set; }
        public SuperTooltipInfo DefaultTooltipSettings { get; set; }

        public void SetSuperTooltip(Control control, SuperTooltipInfo info)
        {
            tip.SetToolTip(control, info == null ? null : (info.HeaderText + "\n" + info.BodyText).Trim());
        }

        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }
}
