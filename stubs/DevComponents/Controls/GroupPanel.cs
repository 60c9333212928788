// Stand-in for DevComponents DevComponents.DotNetBar.Controls.GroupPanel (UI library not served by any registry): a Panel with a border and its Text as a caption above its controls (children are placed below the caption).
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class GroupPanel : Panel
    {
        private const int CaptionHeight = 18;

        public GroupPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        public StyleSettings Style { get; } = new StyleSettings();
        public StyleSettings StyleMouseDown { get; } = new StyleSettings();
        public StyleSettings StyleMouseOver { get; } = new StyleSettings();

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                return new Rectangle(r.X, r.Y + CaptionHeight, r.Width, System.Math.Max(0, r.Height - CaptionHeight));
            }
        }

        // The designer places children relative to the area below the caption, and sets their
        // Location after adding them, so they are moved down once the panel is created (or when
        // added after that).
        private readonly System.Collections.Generic.HashSet<Control> placed = new System.Collections.Generic.HashSet<Control>();

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (Created)
                PlaceBelowCaption(e.Control);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            placed.Remove(e.Control);
        }

        protected override void OnCreateControl()
        {
            foreach (Control control in Controls)
                PlaceBelowCaption(control);
            base.OnCreateControl();
        }

        private void PlaceBelowCaption(Control control)
        {
            if (control.Dock == DockStyle.None && placed.Add(control))
                control.Top += CaptionHeight;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            r.Width -= 1;
            r.Height -= 1;
            e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
            if (!string.IsNullOrEmpty(Text))
            {
                using (Brush brush = new SolidBrush(ForeColor))
                    e.Graphics.DrawString(Markup.ToPlainText(Text), Font, brush, new PointF(3, 2));
            }
        }
    }
}
