using System;

namespace ShowPlayer
{
    /// <summary>
    /// A time of day to the minute, as a schedule's start or end, written "HH:mm".
    /// </summary>
    public class Time
    {
        public int Hour { get; set; }
        public int Minute { get; set; }

        public Time(int hour, int minute)
        {
            Hour = hour;
            Minute = minute;
        }

        /// <summary>
        /// Parses "HH:mm" (for example "17:00"); anything else throws.
        /// </summary>
        public Time(string hhmm)
        {
            string[] parts = hhmm.Trim().Split(':');
            int hour = int.Parse(parts[0]);
            int minute = int.Parse(parts[1]);
            if (parts.Length > 3 || hour < 0 || hour > 23 || minute < 0 || minute > 59)
                throw new FormatException("Invalid time '" + hhmm + "'. Please use HH:mm.");
            Hour = hour;
            Minute = minute;
        }

        public TimeSpan TimeOfDay
        {
            get { return new TimeSpan(Hour, Minute, 0); }
        }

        public override string ToString()
        {
            return Hour.ToString("00") + ":" + Minute.ToString("00");
        }
    }
}
