/*
 * Computes ring times for an alarm that repeats on a set of weekdays at one time of day, builds a
 * readable description of that schedule, and writes it into an XML document. GetNext() searches
 * forward from the current clock, while GetNext(DateTime) steps from a given moment and
 * GetInstances chains it to collect every ring in a range. The ring-time methods throw when the
 * day list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace MyAlarmClock.AlarmSchedules
{
    class WeeklyEventSchedule : IEventSchedule
    {
        private List<DayOfWeek> _eventWeekDays;
        private TimeSpan _timeOfDay;

        /// <summary>
        /// The day list is not copied, so changes to the caller's list alter the schedule.
        /// </summary>
        public WeeklyEventSchedule(List<DayOfWeek> weekDays, TimeSpan dayTime)
        {
            _eventWeekDays = weekDays;
            _timeOfDay = dayTime;
        }

        #region IEventSchedule Members

        public List<DayOfWeek> GetEventDaysOfWeek()
        {
            return _eventWeekDays;
        }

        public string GetEventType()
        {
            return Constants.WeeklyEventName;
        }

        public DateTime GetNext()
        {
            if (_eventWeekDays.Count < 1)
                throw new Exception("Event without days created.");

            // Looks for the first offset from today, 0 to 6, whose weekday is listed; today counts
            // only if its ring time has not passed. If nothing qualifies, the counter ends at 7,
            // the same weekday next week: with days {Monday}, now Monday 09:00 and ring 07:00, the
            // result is next Monday.
            int firstActivation = 0;
            for (; firstActivation < 7; firstActivation++)
            {
                if (_eventWeekDays.Contains(DateTime.Now.AddDays(firstActivation).DayOfWeek))
                {
                    if (firstActivation != 0 || DateTime.Now.TimeOfDay <= _timeOfDay)
                        break;
                }
            }

            // Moves the current moment onto the ring time by adding the hour, minute and second
            // differences, keeping its fraction of a second: now 22:30:15.4, ring 07:00:00 and
            // offset 1 give 07:00:00.4 tomorrow.
            DateTime d = DateTime.Now;
            d = d.AddDays(firstActivation);
            d = d.AddHours(_timeOfDay.Hours - DateTime.Now.Hour);
            d = d.AddMinutes(_timeOfDay.Minutes - DateTime.Now.Minute);
            d = d.AddSeconds(_timeOfDay.Seconds - DateTime.Now.Second);
            return d;
        }

        /// <summary>
        /// The first ring strictly after the given moment, at the ring time to the second.
        /// </summary>
        public DateTime GetNext(DateTime fromDatetime)
        {
            if (_eventWeekDays.Count < 1)
                throw new Exception("Event without days created.");

            // From Wednesday 08:00 with ring 07:00 and days {Monday, Friday}: Wednesday 07:00 is
            // not later, so Thursday 07:00 is tried next, then Friday 07:00 is returned.
            DateTime d = fromDatetime.Date.Add(_timeOfDay);
            if (d <= fromDatetime)
                d = d.AddDays(1);
            while (!_eventWeekDays.Contains(d.DayOfWeek))
                d = d.AddDays(1);
            return d;
        }

        /// <summary>
        /// Every ring after fromDatetime and up to toDatetime, in order.
        /// </summary>
        public List<DateTime> GetInstances(DateTime fromDatetime, DateTime toDatetime)
        {
            List<DateTime> instances = new List<DateTime>();
            // Each ring found becomes the next starting point, which advances because GetNext
            // returns a later moment; a ring exactly at toDatetime is included, and the list is
            // empty if the first ring is already past it.
            for (DateTime d = GetNext(fromDatetime); d <= toDatetime; d = GetNext(d))
                instances.Add(d);
            return instances;
        }

        public TimeSpan GetTimeOfDay()
        {
            return _timeOfDay;
        }

        public string GetScheduleDescription(Constants.ClockSystem system)
        {
            string d = "will ring ";

            // Exactly seven entries read as every day; any other list is printed in its own order,
            // and the trailing comma and space are cut off.
            if (_eventWeekDays.Count == 7)
            {
                d += "every day";
            }
            else
            {
                d += "on ";
                foreach (DayOfWeek day in _eventWeekDays)
                    d += Constants.WeekDayToShortString(day) + ", ";
                d = d.Remove(d.Length - 2 );
            }

            d += " at ";
            if (system == Constants.ClockSystem.h12)
            {
                // Hour 12 stays 12 PM, hours 13 to 23 lose 12 (13:30:00 gives 01:30:00 PM), and
                // hour 0 becomes 12 AM.
                if (_timeOfDay.Hours >= 12)
                    d += String.Format("{0:D2}:{1:D2}:{2:D2} PM", _timeOfDay.Hours == 12 ? 12 : _timeOfDay.Hours - 12, _timeOfDay.Minutes, _timeOfDay.Seconds);
                else
                    d += String.Format("{0:D2}:{1:D2}:{2:D2} AM", _timeOfDay.Hours == 0 ? 12 : _timeOfDay.Hours, _timeOfDay.Minutes, _timeOfDay.Seconds);
            }
            else
            {
                d += _timeOfDay.ToString();
            }
           
            return d;               
        }
        #endregion

        #region IXmlSerializable Members

        public void SerializeToXml(XmlDocument doc, XmlElement parent)
        {
            // The parent receives a DayTime element holding the time text, then a Days element
            // with one Day per listed weekday name, such as Monday.
            XmlElement time = doc.CreateElement("DayTime");
            time.InnerText = _timeOfDay.ToString();
            parent.AppendChild(time);

            XmlElement days = doc.CreateElement("Days");
            parent.AppendChild(days);
            foreach (DayOfWeek d in _eventWeekDays)
            {
                XmlElement day = doc.CreateElement("Day");
                day.InnerText = d.ToString();
                days.AppendChild(day);
            }
        }
        #endregion
    }
}
