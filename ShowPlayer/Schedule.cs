using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ShowPlayer
{
    /// <summary>
    /// One timetable slot of a project: when it runs (daily, on days of the week, on one date or
    /// over a date range, between a start and an end time) and what it does while active (the
    /// operating mode and its shows and events).
    /// </summary>
    public class Schedule
    {
        /// <summary>
        /// Order matches the schedule type combo in ScheduleControl.
        /// </summary>
        public enum EScheduleType
        {
            DAILY = 0,
            DAY_OF_WEEK = 1,
            SINGLE_DATE = 2,
            DATE_RANGE = 3
        }

        public enum EScheduleAction
        {
            CONTINUOUS,
            PERIODIC,
            INTERACTIVE,
            CUSTOM_HOURLY,
            CONTINUOUS_WITH_REQUESTS
        }

        public bool Enabled { get; set; }

        /// <summary>
        /// Set by the scheduler while this slot's mode runs; not saved.
        /// </summary>
        public bool Active { get; set; }

        public EScheduleAction Action { get; set; }
        public EScheduleType ScheduleType { get; set; }
        public List<string> ShowFilenames { get; set; }
        public bool ShufflePlaylistOnStart { get; set; }

        /// <summary>
        /// Minutes between series in periodic mode.
        /// </summary>
        public int ShowInterval { get; set; }

        /// <summary>
        /// Shows per series in periodic mode; 0 plays every file once.
        /// </summary>
        public int ShowCount { get; set; }

        public Time StartTime { get; set; }
        public Time EndTime { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public List<Event> Events { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// One bit per day: Mon=1, Tue=2, Wed=4, Thu=8, Fri=16, Sat=32, Sun=64.
        /// </summary>
        public byte DaysOfWeek { get; set; }

        public Schedule()
        {
            Enabled = true;
            Action = EScheduleAction.CONTINUOUS;
            ScheduleType = EScheduleType.DAILY;
            ShowFilenames = new List<string>();
            Events = new List<Event>();
            ShowInterval = 30;
            ShowCount = 0;
            StartTime = new Time(17, 0);
            EndTime = new Time(21, 0);
            StartDate = DateTime.Now.Date;
            EndDate = DateTime.Now.Date;
            DaysOfWeek = 127;
            Description = "";
        }

        /// <summary>
        /// The end of the slot that is running now (or starts next): today's end time, or
        /// tomorrow's when the slot runs past midnight.
        /// </summary>
        public DateTime? ScheduledEndDateTime
        {
            get
            {
                DateTime now = DateTime.Now;
                DateTime end = now.Date + EndTime.TimeOfDay;
                if (EndTime.TimeOfDay <= StartTime.TimeOfDay && now.TimeOfDay >= StartTime.TimeOfDay)
                    end = end.AddDays(1);
                return end;
            }
        }

        public bool inScheduledTime()
        {
            return inScheduledTime(DateTime.Now);
        }

        /// <summary>
        /// True when the time falls inside the slot. A slot whose end is not after its start runs
        /// past midnight, and its early-morning part belongs to the day before.
        /// </summary>
        public bool inScheduledTime(DateTime time)
        {
            TimeSpan start = StartTime.TimeOfDay;
            TimeSpan end = EndTime.TimeOfDay;
            TimeSpan t = time.TimeOfDay;
            DateTime day = time.Date;

            if (end > start)
            {
                if (t < start || t >= end)
                    return false;
            }
            else
            {
                if (t < start && t >= end)
                    return false;
                if (t < start)
                    day = day.AddDays(-1);
            }
            return IsScheduledDay(day);
        }

        private bool IsScheduledDay(DateTime day)
        {
            switch (ScheduleType)
            {
                case EScheduleType.DAILY:
                    return true;
                case EScheduleType.DAY_OF_WEEK:
                    return (DaysOfWeek & DayBit(day)) != 0;
                case EScheduleType.SINGLE_DATE:
                    return day == StartDate.Date;
                case EScheduleType.DATE_RANGE:
                    return day >= StartDate.Date && day <= EndDate.Date && (DaysOfWeek & DayBit(day)) != 0;
            }
            return false;
        }

        private static int DayBit(DateTime day)
        {
            return day.DayOfWeek == DayOfWeek.Sunday ? 64 : 1 << ((int)day.DayOfWeek - 1);
        }

        public override string ToString()
        {
            string when = ScheduleType == EScheduleType.SINGLE_DATE ? StartDate.ToShortDateString() + " "
                        : ScheduleType == EScheduleType.DATE_RANGE ? StartDate.ToShortDateString() + "-" + EndDate.ToShortDateString() + " " : "";
            return (Enabled ? "" : "(off) ") + when + StartTime + "-" + EndTime + " " + Action + " " + Description;
        }

        /// <summary>
        /// Show files in the project folder are written as bare names, others as full paths.
        /// </summary>
        public string ToXML(string projectFolder)
        {
            string s = "<schedule ";
            s += "enabled=\"" + (Enabled ? "true" : "false") + "\" ";
            s += "type=\"" + (int)ScheduleType + "\" ";
            s += "action=\"" + (int)Action + "\" ";
            s += "start=\"" + StartTime + "\" ";
            s += "end=\"" + EndTime + "\" ";
            s += "startdate=\"" + StartDate.ToString("yyyy-MM-dd") + "\" ";
            s += "enddate=\"" + EndDate.ToString("yyyy-MM-dd") + "\" ";
            s += "days=\"" + DaysOfWeek + "\" ";
            s += "shuffle=\"" + (ShufflePlaylistOnStart ? "true" : "false") + "\" ";
            s += "interval=\"" + ShowInterval + "\" ";
            s += "count=\"" + ShowCount + "\" ";
            s += "description=\"" + LorvoDex.Show.Show.HtmlEncode(Description) + "\" >";
            foreach (string file in ShowFilenames)
            {
                string name = (Path.GetDirectoryName(file) == projectFolder) ? Path.GetFileName(file) : file;
                s += "<show>" + LorvoDex.Show.Show.HtmlEncode(name) + "</show>";
            }
            s += "<events>";
            foreach (Event e in Events)
                s += e.ToXML();
            s += "</events>";
            s += "</schedule>";
            return s;
        }

        public void InitialiseFromXml(XmlNode node)
        {
            foreach (XmlNode attr in node.Attributes)
            {
                switch (attr.Name)
                {
                case "enabled":     Enabled = (attr.Value == "true"); break;
                case "type":        ScheduleType = (EScheduleType)int.Parse(attr.Value); break;
                case "action":      Action = (EScheduleAction)int.Parse(attr.Value); break;
                case "start":       StartTime = new Time(attr.Value); break;
                case "end":         EndTime = new Time(attr.Value); break;
                case "startdate":   StartDate = DateTime.Parse(attr.Value); break;
                case "enddate":     EndDate = DateTime.Parse(attr.Value); break;
                case "days":        DaysOfWeek = byte.Parse(attr.Value); break;
                case "shuffle":     ShufflePlaylistOnStart = (attr.Value == "true"); break;
                case "interval":    ShowInterval = int.Parse(attr.Value); break;
                case "count":       ShowCount = int.Parse(attr.Value); break;
                case "description": Description = attr.Value; break;
                }
            }

            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "show")
                    ShowFilenames.Add(child.InnerText);
                else if (child.Name == "events")
                {
                    foreach (XmlNode evtNode in child.ChildNodes)
                    {
                        Event e = Event.CreateEvent(evtNode);
                        if (e != null)
                            Events.Add(e);
                    }
                }
            }
        }
    }
}
