// Stand-in for DevComponents DevComponents.Editors.DateTimeAdv.MonthCalendarAdv (UI library not served by any registry): the drop-down calendar settings of a DateTimeInput; kept, not shown.
using System;
using System.Drawing;

namespace DevComponents.Editors.DateTimeAdv
{
    public class MonthCalendarAdv
    {
        public DevComponents.DotNetBar.StyleSettings BackgroundStyle { get; } = new DevComponents.DotNetBar.StyleSettings();
        public DevComponents.DotNetBar.StyleSettings CommandsBackgroundStyle { get; } = new DevComponents.DotNetBar.StyleSettings();
        public DevComponents.DotNetBar.StyleSettings NavigationBackgroundStyle { get; } = new DevComponents.DotNetBar.StyleSettings();
        public Size CalendarDimensions { get; set; }
        public bool ClearButtonVisible { get; set; }
        public bool TodayButtonVisible { get; set; }
        public bool Visible { get; set; }
        public DateTime DisplayMonth { get; set; }
        public DayOfWeek FirstDayOfWeek { get; set; }
    }
}
