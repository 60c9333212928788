// Stand-in for DevComponents DevComponents.DotNetBar.RibbonPanel (UI library not served by any registry): the panel of a ribbon tab holding its RibbonBars.
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class RibbonPanel : PanelEx
    {
        // Scrolls sideways when its groups don't fit.
        public RibbonPanel()
        {
            AutoScroll = true;
        }

        public bool TextDockConstrained { get; set; }

        // Hidden (another tab shown), Mono sets the scroll bar back to its start but leaves the groups scrolled, so the
        // thumb and the content would part: scroll the groups back to the start first, and the tab shows from its start.
        protected override void SetVisibleCore(bool value)
        {
            if (!value && HorizontalScroll.Value > 0)
                AutoScrollPosition = System.Drawing.Point.Empty;
            base.SetVisibleCore(value);
        }

        // Mono sizes the scroll range from the groups as they stand before it docks them, and a group docked to
        // another height (the scroll bar shown or gone) takes another width: lay out again until docking moves
        // no group, so the range holds them all whatever tab was shown before.
        protected override void OnLayout(LayoutEventArgs levent)
        {
            // A group placed by its location keeps its place in the scrolled content: Mono centres a group anchored to
            // no side in the display rectangle's width, yet measures its distance from that rectangle's right edge,
            // which the scroll offset moves, so each layout after a scroll would push it right by half the offset (and
            // the range taken from it after it).
            var placed = Controls.Cast<Control>().Where(c => c.Dock == DockStyle.None && HorizontalScroll.Value > 0).Select(c => new { c, x = c.Left - AutoScrollPosition.X }).ToList();
            for (int pass = 0; pass < 5; pass++)
            {
                var before = Controls.Cast<Control>().Select(c => c.Bounds).ToList();
                base.OnLayout(levent);
                if (before.SequenceEqual(Controls.Cast<Control>().Select(c => c.Bounds)))
                    break;
            }
            foreach (var p in placed)
                p.c.Left = p.x + AutoScrollPosition.X;
            // (a group placed by its location rather than docked, as the clip editor's Exit Editor, is
            // within the range too)
            int right = Controls.Cast<Control>().Where(c => c.Visible && c.Dock == DockStyle.None).Select(c => c.Right - AutoScrollPosition.X).DefaultIfEmpty(0).Max();
            if (AutoScrollMinSize.Width != right)
                AutoScrollMinSize = new System.Drawing.Size(right, 0);
        }
    }
}
