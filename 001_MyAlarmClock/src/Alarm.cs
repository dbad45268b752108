/*
 * Holds one alarm's settings: a name, a repeat schedule, a list of media entries, and flags for
 * looping media, showing the weather forecast and being enabled. Timing and text come from the
 * schedule: GetNextActivation asks it for the next ring unless the alarm is disabled, and
 * GetScheduleDescription passes it the clock system read from the shared MainSettings instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Soap;
using System.IO.IsolatedStorage;

namespace MyAlarmClock
{
    [Serializable()]
    public class Alarm : IAlarm
    {
        private String _Name;
        private IEventSchedule _AlarmSchedule;
        private List<String> _MediaList;

        private bool _enabled;
        private bool _loopMedia = false;
        private bool _showWeatherForecast = false;

        /// <summary>
        /// Leaves every field at its default, so the alarm starts disabled with no name, schedule
        /// or media list.
        /// </summary>
        public Alarm()
        {
        }

        /// <summary>
        /// The media list is stored by reference, so later changes to the caller's list show
        /// through MediaList.
        /// </summary>
        public Alarm( String Name, IEventSchedule AlarmSchedule, List<String> MediaList,
                     bool LoopMedia, bool ShowWeatherForecast, bool Enabled)
        {
            this.Name = Name;
            this.AlarmSchedule = AlarmSchedule;
            this.MediaList = MediaList;
            this.LoopMedia = LoopMedia;
            this.ShowWeatherForecast = ShowWeatherForecast;
            this.Enabled = Enabled;
        }

        public String Name
        {
            get { return _Name; }
            set { _Name = value;}
        }

         public IEventSchedule AlarmSchedule
        {
            get { return _AlarmSchedule; }
            set { _AlarmSchedule = value; }
        }

        public List<String> MediaList
        {
            get { return _MediaList; }
            set { _MediaList = value; }
        }

        public DateTime GetNextActivation()
        {
            // A disabled alarm reports DateTime.MaxValue, which compares later than any real ring
            // time; an enabled alarm with no schedule fails on the call below.
            if( !this.Enabled )
                return DateTime.MaxValue;

             return _AlarmSchedule.GetNext();
        }

        public string GetScheduleDescription()
        {
            return AlarmSchedule.GetScheduleDescription( MainSettings.Instance.ClockSystem );
        }

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }

        public bool LoopMedia
       {
           get
           {
               return _loopMedia;
           }
           set
           {
               _loopMedia = value;
           }
       }

        public bool ShowWeatherForecast
        {
            get
            {
                return _showWeatherForecast;
            }
            set
            {
                _showWeatherForecast = value;
            }
        }
    }
}
