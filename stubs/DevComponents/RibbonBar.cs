// Stand-in for DevComponents DevComponents.DotNetBar.RibbonBar (UI library not served by any registry): a group of ribbon items, here a ToolStrip.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class RibbonBar : ToolStrip
    {
        public RibbonBar()
        {
            AutoSize = false;
            GripStyle = ToolStripGripStyle.Hidden;
            FlowInColumns();
        }

        // Mono's ToolStrip turns a docked strip into a stack that hides what doesn't fit; a group keeps its columns.
        public override DockStyle Dock
        {
            get { return base.Dock; }
            set { base.Dock = value; FlowInColumns(); }
        }

        private void FlowInColumns()
        {
            LayoutStyle = ToolStripLayoutStyle.Flow;
            ((FlowLayoutSettings)LayoutSettings).FlowDirection = FlowDirection.TopDown;
        }

        // A group as wide as its items need: they fill columns from the top, as many as fit the height.
        protected override void OnLayout(LayoutEventArgs e)
        {
            int height = DisplayRectangle.Height, x = 0, y = 0, column = 0;
            foreach (ToolStripItem item in Items)
            {
                if (!item.Available)
                    continue;
                Size size = item.GetPreferredSize(Size.Empty) + item.Margin.Size;
                if (y > 0 && y + size.Height > height)
                {
                    x += column;
                    y = column = 0;
                }
                y += size.Height;
                column = Math.Max(column, size.Width);
            }
            int width = x + column + Padding.Horizontal;
            if (Width != width)
                Width = width;
            base.OnLayout(e);
        }

        public StyleSettings BackgroundStyle { get; } = new StyleSettings();
        public StyleSettings BackgroundMouseOverStyle { get; } = new StyleSettings();
        public StyleSettings TitleStyle { get; } = new StyleSettings();
        public StyleSettings TitleStyleMouseOver { get; } = new StyleSettings();
        public bool AutoOverflowEnabled { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool DragDropSupport { get; set; }
        public string LicenseKey { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool TitleVisible { get; set; }
        public bool CanCustomize { get; set; }
        public Image OverflowButtonImage { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            ItemFlattener.ItemAdded(this, e.Item);
        }
    }
}
