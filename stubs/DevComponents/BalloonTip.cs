// Stand-in for DevComponents DevComponents.DotNetBar.BalloonTip (UI library not served by any registry): a caption and text per control, shown as a ToolTip balloon.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class BalloonTip : Component
    {
        private readonly ToolTip tip = new ToolTip { IsBalloon = true };
        private readonly Dictionary<Control, string> texts = new Dictionary<Control, string>();
        public int AutoCloseTimeOut { get; set; }
        public bool ShowBalloonOnFocus { get; set; }

        public void SetBalloonCaption(Control control, string caption) { tip.ToolTipTitle = caption; }
        public void SetBalloonText(Control control, string text) { texts[control] = text; }
        public void ShowBalloon(Control control)
        {
            string text;
            if (texts.TryGetValue(control, out text)) tip.Show(text, control, control.Width / 2, control.Height, AutoCloseTimeOut > 0 ? AutoCloseTimeOut * 1000 : 3000);
        }
        public void Remove(Control control) { texts.Remove(control); }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }
}
