// Stand-in for DevComponents DevComponents.DotNetBar.CheckBoxChangeEventArgs (UI library not served by any registry): data of a CheckBoxItem's CheckedChanged event.
using System;

namespace DevComponents.DotNetBar
{
    public class CheckBoxChangeEventArgs : EventArgs
    {
        public CheckBoxChangeEventArgs(bool newChecked)
        {
            NewChecked = newChecked;
        }

        public bool NewChecked { get; private set; }
    }
}
