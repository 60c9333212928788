// Stand-in for DevComponents DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs (UI library not served by any registry): old and new tab of a tab change.
using System;

namespace DevComponents.DotNetBar
{
    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
        public BaseItem OldValue { get; private set; }
        public BaseItem NewValue { get; private set; }
        public SuperTabStripSelectedTabChangedEventArgs(BaseItem oldValue, BaseItem newValue) { OldValue = oldValue; NewValue = newValue; }
    }
}
