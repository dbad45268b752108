/*
 * Describes a recurring schedule that reports its next occurrence, occurrences within a range,
 * time of day, type label and clock-system text, and writes itself as XML under a parent element.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MyAlarmClock
{
    public interface IEventSchedule
    {
        String GetEventType();
        DateTime GetNext();
        DateTime GetNext(DateTime fromDatetime);
        TimeSpan GetTimeOfDay();
        List<DateTime> GetInstances(DateTime fromDatetime, DateTime toDatetime);
        String GetScheduleDescription(Constants.ClockSystem system);
        void SerializeToXml(XmlDocument doc, XmlElement parent);
    }
}
