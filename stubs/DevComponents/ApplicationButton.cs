// Stand-in for DevComponents DevComponents.DotNetBar.ApplicationButton (UI library not served by any registry): the ribbon's File button; clicking it shows or hides its backstage control.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ApplicationButton : ButtonItem
    {
        private bool expanded;

        private Control backstageTab;

        // The backstage starts collapsed, as the File button shows it only once clicked.
        public Control BackstageTab
        {
            get { return backstageTab; }
            set
            {
                backstageTab = value;
                if (backstageTab != null)
                    backstageTab.Visible = expanded;
            }
        }
        public bool ShowSubItems { get; set; } = true;

        // With ShowSubItems off the sub items stay on the backstage and drop nothing down.
        public override bool HasDropDownItems
        {
            get { return ShowSubItems && base.HasDropDownItems; }
        }
        public Icon Icon { get; set; }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                expanded = value;
                if (BackstageTab != null)
                {
                    BackstageTab.Visible = value;
                    if (value)
                        BackstageTab.BringToFront();
                }
                else if (!value)
                {
                    HideDropDown();
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (BackstageTab != null && AutoExpandOnClick)
                Expanded = !Expanded;
        }
    }
}
