// Stand-in for DevComponents DevComponents.DotNetBar.CheckBoxItem (UI library not served by any registry): a check box item of a bar or menu, checked on click.
using System;

namespace DevComponents.DotNetBar
{
    public class CheckBoxItem : BaseItem
    {
        public CheckBoxItem()
        {
            CheckOnClick = true;
        }

        public eCheckBoxPosition CheckBoxPosition { get; set; }

        public new event CheckBoxChangeEventHandler CheckedChanged;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            CheckBoxChangeEventHandler handler = CheckedChanged;
            if (handler != null)
                handler(this, new CheckBoxChangeEventArgs(Checked));
        }
    }
}
