// Stand-in for DevComponents DevComponents.DotNetBar.SuperTabItem (UI library not served by any registry): a tab of a SuperTabControl; its page is the attached SuperTabControlPanel.
namespace DevComponents.DotNetBar
{
    public class SuperTabItem : BaseItem
    {
        internal SuperTabControl Owner;
        private SuperTabControlPanel attached;
        private bool visible = true;

        public SuperTabControlPanel AttachedControl
        {
            get { return attached; }
            set { attached = value; if (attached != null && Text != null) attached.Text = Text; }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; if (attached != null) attached.Text = value; }
        }

        /// <summary>Hiding a tab takes its page out of the tab control; showing puts it back in order.</summary>
        public override bool Visible
        {
            get { return visible; }
            set { visible = value; if (Owner != null) Owner.UpdateTabVisibility(this); }
        }
    }
}
