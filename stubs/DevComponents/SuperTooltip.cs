// Stand-in for DevComponents DevComponents.DotNetBar.SuperTooltip (UI library not served by any registry): a tooltip component showing the plain text of a SuperTooltipInfo on controls and items.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SuperTooltip : Component
    {
        private readonly ToolTip toolTip = new ToolTip();

        public SuperTooltip()
        {
        }

        public SuperTooltip(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        public SuperTooltipInfo DefaultTooltipSettings { get; set; }
        public string LicenseKey { get; set; }
        public System.Drawing.Font DefaultFont { get; set; }
        public System.Drawing.Size MinimumTooltipSize { get; set; }

        /// <summary>
        /// Header, body and footer become one plain tooltip string and the images are dropped,
        /// where DotNetBar shows a formatted popup.
        /// </summary>
        public void SetSuperTooltip(object target, SuperTooltipInfo info)
        {
            string text = info == null ? null : info.PlainText;
            Control control = target as Control;
            if (control != null)
                toolTip.SetToolTip(control, text);
            ToolStripItem item = target as ToolStripItem;
            if (item != null)
                item.ToolTipText = text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
