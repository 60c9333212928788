// Stand-in for DevComponents DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs (UI library not served by any registry): the tabs before and after a SuperTabControl's selection changed.
using System;

namespace DevComponents.DotNetBar
{
    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
        public SuperTabStripSelectedTabChangedEventArgs(BaseItem oldValue, BaseItem newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public BaseItem OldValue { get; private set; }
        public BaseItem NewValue { get; private set; }
    }
}
