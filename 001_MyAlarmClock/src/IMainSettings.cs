/*
 * Declares a settings contract of alarms, time spans, user name and weather location, which
 * implementers serialize as XML and save to a path.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Xsl;

namespace MyAlarmClock
{
    /// <summary>
    /// Implementers must also supply GetSchema, ReadXml and WriteXml from IXmlSerializable.
    /// </summary>
    internal interface IMainSettings : IXmlSerializable
    {
        List<IAlarm> AlarmsList { get; set; }

        TimeSpan SnoozeTime { get; set; }

        TimeSpan FadeTime { get; set; }

        TimeSpan MaxAlarmDuration { get; set; }

        string UserName { get; set; }

        string WeatherLocation { get; set; }

        void SaveSettings(string filePath);
    }
}
