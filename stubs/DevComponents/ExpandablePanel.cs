// Stand-in for DevComponents DevComponents.DotNetBar.ExpandablePanel (UI library not served by any registry): a panel under a title bar showing TitleText; clicking the title collapses or expands it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Reserves a 22-pixel title strip by shifting DisplayRectangle down, paints TitleText there as
    /// plain text, and toggles Expanded on a click in that strip. Collapsing saves the height and
    /// shrinks to the strip unless docked Fill, and expanding restores it. Children hide while
    /// collapsed only with HideControlsWhenCollapsed.
    /// </summary>
    public class ExpandablePanel : Panel
    {
        private const int TitleHeight = 22;
        private bool expanded = true;
        private int expandedHeight;
        private string titleText = "";

        public ExpandablePanel()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        public bool HideControlsWhenCollapsed { get; set; }
        public StyleSettings Style { get; } = new StyleSettings();
        public StyleSettings TitleStyle { get; } = new StyleSettings();

        public string TitleText
        {
            get { return titleText; }
            set { titleText = value; Invalidate(); }
        }

        private bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value)
                    return;
                expanded = value;
                if (Dock != DockStyle.Fill)
                {
                    if (!value)
                    {
                        expandedHeight = Height;
                        Height = TitleHeight;
                    }
                    else if (expandedHeight > 0)
                    {
                        Height = expandedHeight;
                    }
                }
                foreach (Control control in Controls)
                    control.Visible = value || !HideControlsWhenCollapsed;
            }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                return new Rectangle(r.X, r.Y + TitleHeight, r.Width, Math.Max(0, r.Height - TitleHeight));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle title = new Rectangle(0, 0, Width, TitleHeight);
            e.Graphics.FillRectangle(SystemBrushes.ControlDark, title);
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = TitleStyle.Alignment;
                format.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(Markup.ToPlainText(titleText), Font, SystemBrushes.ControlLightLight, title, format);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y < TitleHeight)
                Expanded = !Expanded;
        }
    }
}
