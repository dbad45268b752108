/*
 * Defines the contract for an alarm: its name, on/off, media-loop and forecast flags, schedule and
 * media entries, and its next activation time, plus two delegates with the standard
 * sender/EventArgs signature.
 */
using System;
using System.Collections.Generic;

namespace MyAlarmClock
{
    public delegate void AlarmClickedHandler(object sender, EventArgs e);
    public delegate void ContextMenuClickedHandler(object sender, EventArgs e);

    public interface IAlarm
    {
        string Name { get; set; }
        IEventSchedule AlarmSchedule { get; set; }
        List<string> MediaList { get; set; }
        DateTime GetNextActivation();
        String GetScheduleDescription();
        Boolean Enabled { get; set; }
        Boolean LoopMedia { get; set; }
        Boolean ShowWeatherForecast { get; set; }
    }
}
