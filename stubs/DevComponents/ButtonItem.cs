// Stand-in for DevComponents DevComponents.DotNetBar.ButtonItem (UI library not served by any registry): a clickable bar/ribbon/menu item, here a ToolStripMenuItem with the library's image, style and shortcut members.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonItem : BaseItem
    {
        private eButtonStyle buttonStyle;
        private eImagePosition imagePosition = eImagePosition.Left;

        public ButtonItem()
        {
            Shortcuts = new ShortcutsCollection(this);
        }

        public ButtonItem(string name) : base(name)
        {
            Shortcuts = new ShortcutsCollection(this);
        }

        public ButtonItem(string name, string text) : base(name, text)
        {
            Shortcuts = new ShortcutsCollection(this);
        }

        public ShortcutsCollection Shortcuts { get; private set; }
        /// <summary>
        /// ImageFixedSize, the image paddings and SplitButton are only stored here, while DotNetBar
        /// uses them to size the image and split the button.
        /// </summary>
        public Size ImageFixedSize { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public int SubItemsExpandWidth { get; set; }
        public bool SplitButton { get; set; }
        public bool AutoExpandOnClick { get; set; }

        public bool AutoCheckOnClick
        {
            get { return CheckOnClick; }
            set { CheckOnClick = value; }
        }
        public eButtonColor ColorTable { get; set; }
        public ePersonalizedMenus PersonalizedMenus { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }

        public eButtonStyle ButtonStyle
        {
            get { return buttonStyle; }
            set
            {
                buttonStyle = value;
                DisplayStyle = value == eButtonStyle.TextOnlyAlways ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            }
        }

        public eImagePosition ImagePosition
        {
            get { return imagePosition; }
            set
            {
                imagePosition = value;
                switch (value)
                {
                    case eImagePosition.Top: TextImageRelation = TextImageRelation.ImageAboveText; break;
                    case eImagePosition.Bottom: TextImageRelation = TextImageRelation.TextAboveImage; break;
                    case eImagePosition.Right: TextImageRelation = TextImageRelation.TextBeforeImage; break;
                    default: TextImageRelation = TextImageRelation.ImageBeforeText; break;
                }
            }
        }

        public class ShortcutsCollection : List<eShortcut>
        {
            private readonly ButtonItem owner;

            internal ShortcutsCollection(ButtonItem owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Only the first shortcut Windows Forms accepts becomes ShortcutKeys and later ones
            /// trigger nothing, unlike DotNetBar, where each shortcut in the collection invokes the
            /// item.
            /// </summary>
            public new void Add(eShortcut shortcut)
            {
                base.Add(shortcut);
                Keys keys = (Keys)(int)shortcut;
                if (owner.ShortcutKeys == Keys.None && ToolStripManager.IsValidShortcut(keys))
                    owner.ShortcutKeys = keys;
            }
        }
    }
}
