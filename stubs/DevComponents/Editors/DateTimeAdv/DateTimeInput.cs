// Stand-in for DevComponents DevComponents.Editors.DateTimeAdv.DateTimeInput (UI library not served by any registry): a DateTimePicker; the time formats show an up-down time field.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors.DateTimeAdv
{
    public class DateTimeInput : DateTimePicker, System.ComponentModel.ISupportInitialize
    {
        private eDateTimePickerFormat format = eDateTimePickerFormat.Short;

        public StyleSettings BackgroundStyle { get; } = new StyleSettings();
        public InputButton ButtonDropDown { get; } = new InputButton();
        public CalendarSettings MonthCalendar { get; } = new CalendarSettings();
        public bool IsPopupCalendarOpen { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public new eDateTimePickerFormat Format
        {
            get { return format; }
            set
            {
                format = value;
                switch (value)
                {
                    case eDateTimePickerFormat.Time:
                        base.Format = DateTimePickerFormat.Custom;
                        CustomFormat = "HH:mm:ss";
                        ShowUpDown = true;
                        break;
                    case eDateTimePickerFormat.ShortTime:
                        base.Format = DateTimePickerFormat.Custom;
                        CustomFormat = "HH:mm";
                        ShowUpDown = true;
                        break;
                    case eDateTimePickerFormat.Long:
                        base.Format = DateTimePickerFormat.Long;
                        break;
                    default:
                        base.Format = DateTimePickerFormat.Short;
                        break;
                }
            }
        }

        /// <summary>
        /// The real control also holds dates outside the picker's range (such as DateTime.MinValue
        /// for "no date"); such a value is kept and given back until the user picks another.
        /// </summary>
        public new DateTime Value
        {
            get { return outOfRange ?? base.Value; }
            set
            {
                if (value < MinDate || value > MaxDate) outOfRange = value;
                else { outOfRange = null; base.Value = value; }
            }
        }
        private DateTime? outOfRange;

        protected override void OnValueChanged(EventArgs e)
        {
            outOfRange = null;
            base.OnValueChanged(e);
        }

        public class CalendarSettings
        {
            public StyleSettings BackgroundStyle { get; } = new StyleSettings();
            public StyleSettings CommandsBackgroundStyle { get; } = new StyleSettings();
            public StyleSettings NavigationBackgroundStyle { get; } = new StyleSettings();
            public Size CalendarDimensions { get; set; }
            public bool ClearButtonVisible { get; set; }
            public bool TodayButtonVisible { get; set; }
            public DateTime DisplayMonth { get; set; }
            public DayOfWeek FirstDayOfWeek { get; set; }
            public bool Visible { get; set; }
        }

        // The designer brackets its settings with BeginInit/EndInit; nothing is deferred here.
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
