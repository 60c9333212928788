// Stand-in for DevComponents DevComponents.DotNetBar.RibbonControl (UI library not served by any registry): a ribbon: a quick access strip and a strip of tabs over the panel of the checked tab.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class RibbonControl : Panel
    {
        private readonly ToolStrip tabStrip = new ToolStrip();
        private readonly ToolStrip quickStrip = new ToolStrip();

        public RibbonControl()
        {
            tabStrip.GripStyle = ToolStripGripStyle.Hidden;
            tabStrip.Dock = DockStyle.Top;
            quickStrip.GripStyle = ToolStripGripStyle.Hidden;
            quickStrip.Dock = DockStyle.Top;
            Controls.Add(tabStrip);
            Controls.Add(quickStrip);
        }

        public ToolStripItemCollection Items
        {
            get { return tabStrip.Items; }
        }

        public ToolStripItemCollection QuickToolbarItems
        {
            get { return quickStrip.Items; }
        }

        public RibbonSystemText SystemText { get; } = new RibbonSystemText();
        public StyleSettings BackgroundStyle { get; } = new StyleSettings();
        /// <summary>
        /// CanCustomize and UseCustomizeDialog are only stored here, so no customise menu or dialog
        /// appears; in DotNetBar they turn on the quick access toolbar's customisation.
        /// </summary>
        public bool CanCustomize { get; set; }
        public bool CaptionVisible { get; set; }
        public Font KeyTipsFont { get; set; }
        public string QatLayout { get; set; }
        /// <summary>
        /// The stub only stores Style, and likewise CaptionVisible, KeyTipsFont and QatLayout,
        /// without using them; in DotNetBar the ribbon draws itself in this visual style.
        /// </summary>
        public eDotNetBarStyle Style { get; set; }
        public int TabGroupHeight { get; set; }
        public bool UseCustomizeDialog { get; set; }

        public RibbonTabItem SelectedRibbonTabItem
        {
            get { return Items.OfType<RibbonTabItem>().FirstOrDefault(t => t.Checked); }
            set { if (value != null) value.Checked = true; }
        }

        public void SelectFirstVisibleRibbonTab()
        {
            RibbonTabItem first = Items.OfType<RibbonTabItem>().FirstOrDefault(t => t.Available);
            if (first != null)
                first.Checked = true;
        }

        public void RecalcLayout()
        {
            PerformLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != tabStrip && e.Control != quickStrip)
                e.Control.BringToFront();
        }

        public class RibbonSystemText
        {
            public string MaximizeRibbonText { get; set; }
            public string MinimizeRibbonText { get; set; }
            public string QatAddItemText { get; set; }
            public string QatCustomizeMenuLabel { get; set; }
            public string QatCustomizeText { get; set; }
            public string QatDialogAddButton { get; set; }
            public string QatDialogCancelButton { get; set; }
            public string QatDialogCaption { get; set; }
            public string QatDialogCategoriesLabel { get; set; }
            public string QatDialogOkButton { get; set; }
            public string QatDialogPlacementCheckbox { get; set; }
            public string QatDialogRemoveButton { get; set; }
            public string QatPlaceAboveRibbonText { get; set; }
            public string QatPlaceBelowRibbonText { get; set; }
            public string QatRemoveItemText { get; set; }
        }
    }
}
