/*
 * Formats a TimeSpan as display text in several styles. Only its Minutes and Seconds components
 * are used, so whole hours are dropped: 1 hour 2 minutes 5 seconds prints as 02 and 05.
 */
using System;

namespace ShowPlayer
{
    public static class MyExtensions
    {
        public static string TimeString(this TimeSpan remaining)
        {
            String showDuration = "";
            if (remaining.Minutes > 0)
            {
                // The custom numeric formats carry the unit words as literal text, so 3 minutes 7
                // seconds gives 03 Minutes 07 Seconds, and 45 seconds gives 45 Seconds.
                showDuration = remaining.Minutes.ToString("00") + " Minutes " + remaining.Seconds.ToString("00 Seconds");
            }
            else
            {
                showDuration = remaining.Seconds.ToString("00 Seconds");
            }
            return showDuration;
        }

        public static string ShortTimeString(this TimeSpan remaining)
        {
            String showDuration = "";
            if (remaining.Minutes > 0)
            {
                // Example: 3 minutes 7 seconds gives 03:07 Mins; under a minute, 7 seconds gives
                // 07 Secs.
                showDuration = remaining.Minutes.ToString("00") + ":" + remaining.Seconds.ToString("00 Mins");
            }
            else
            {
                showDuration = remaining.Seconds.ToString("00 Secs");
            }
            return showDuration;
        }


        public static string AppendedTimeString(this TimeSpan remaining)
        {
            return " (" + remaining.Minutes.ToString("00") + ":" + remaining.Seconds.ToString("00") + ")";
        }

        public static string CompactTimeString(this TimeSpan remaining)
        {
            return remaining.Minutes.ToString("00") + ":" + remaining.Seconds.ToString("00");
        }

       
    }
}
