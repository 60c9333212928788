// Stand-in for DevComponents DevComponents.DotNetBar.BalloonTip (UI library not served by any registry): a balloon tooltip per control, shown on request for AutoCloseTimeOut seconds.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class BalloonTip : Component
    {
        private readonly ToolTip toolTip = new ToolTip();
        private readonly Dictionary<Control, string> captions = new Dictionary<Control, string>();
        private readonly Dictionary<Control, string> texts = new Dictionary<Control, string>();

        public BalloonTip()
        {
            toolTip.IsBalloon = true;
        }

        public BalloonTip(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        public int AutoCloseTimeOut { get; set; }
        /// <summary>
        /// ShowBalloonOnFocus is only stored here and no balloon appears on focus, unlike
        /// DotNetBar, where it shows the balloon when the control gets input focus.
        /// </summary>
        public bool ShowBalloonOnFocus { get; set; }

        public void SetBalloonCaption(Control control, string caption)
        {
            captions[control] = caption;
        }

        public void SetBalloonText(Control control, string text)
        {
            texts[control] = text;
        }

        public void ShowBalloon(Control control)
        {
            string caption;
            string text;
            captions.TryGetValue(control, out caption);
            texts.TryGetValue(control, out text);
            toolTip.ToolTipTitle = caption ?? "";
            int duration = AutoCloseTimeOut > 0 ? AutoCloseTimeOut * 1000 : 5000;
            toolTip.Show(Markup.ToPlainText(text) ?? "", control, control.Width / 2, control.Height / 2, duration);
        }

        public void Remove(Control control)
        {
            toolTip.Hide(control);
            captions.Remove(control);
            texts.Remove(control);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
