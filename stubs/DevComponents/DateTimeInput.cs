// Stand-in for DevComponents DevComponents.Editors.DateTimeAdv.DateTimeInput (UI library not served by any registry): a DateTimePicker with the members designer code sets.
using System.Windows.Forms;

namespace DevComponents.Editors.DateTimeAdv
{
    public class DateTimeInput : DateTimePicker, System.ComponentModel.ISupportInitialize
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
                else if (value == eDateTimePickerFormat.LongTime || value == eDateTimePickerFormat.Time) { base.Format = DateTimePickerFormat.Time; ShowUpDown = true; }
                else if (value == eDateTimePickerFormat.Short) base.Format = DateTimePickerFormat.Short;
                else base.Format = DateTimePickerFormat.Long;
            }
        }
        private eDateTimePickerFormat format = eDateTimePickerFormat.Long;

        /// <summary>
        /// The real control also holds dates outside the picker's range (such as DateTime.MinValue
        /// for "no date"); such a value is kept and given back until the user picks another.
        /// </summary>
        public new System.DateTime Value
        {
            get { return outOfRange ?? base.Value; }
            set
            {
                if (value < MinDate || value > MaxDate) outOfRange = value;
                else { outOfRange = null; base.Value = value; }
            }
        }
        private System.DateTime? outOfRange;

        protected override void OnValueChanged(System.EventArgs e)
        {
            outOfRange = null;
            base.OnValueChanged(e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
