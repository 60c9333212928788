// Stand-in for DevComponents DevComponents.Editors.DateTimeAdv.DateTimeInput (UI library not served by any registry): a DateTimePicker with the members designer code sets.
using System.Windows.Forms;

namespace DevComponents.Editors.DateTimeAdv
{
    public class DateTimeInput : DateTimePicker
    {
        public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle();
        public DevComponents.DotNetBar.Controls.InputButtonSettings ButtonDropDown { get; } = new DevComponents.DotNetBar.Controls.InputButtonSettings();
        public MonthCalendarAdv MonthCalendar { get; } = new MonthCalendarAdv();
        public DevComponents.DotNetBar.eDotNetBarStyle Style { get; set; }
        public bool IsPopupCalendarOpen { get; set; }

        public new DevComponents.Editors.eDateTimePickerFormat Format
        {
            get { return format; }
            set
            {
                format = value;
                if (value == eDateTimePickerFormat.ShortTime) { base.Format = DateTimePickerFormat.Custom; CustomFormat = "HH:mm"; ShowUpDown = true; }
                else if (value == eDateTimePickerFormat.LongTime) { base.Format = DateTimePickerFormat.Time; ShowUpDown = true; }
                else if (value == eDateTimePickerFormat.Short) base.Format = DateTimePickerFormat.Short;
                else base.Format = DateTimePickerFormat.Long;
            }
        }
        private eDateTimePickerFormat format = eDateTimePickerFormat.Long;
    }
}
