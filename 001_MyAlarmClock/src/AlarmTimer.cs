/*
 * Keeps one Windows Forms timer aimed at the soonest activation among a list of alarms, shows a
 * popup when it fires, then re-arms itself for the next one. AlarmsList must be set before
 * Schedule does anything, and each tick calls Schedule again and then refreshes the main form's
 * panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MyAlarmClock
{
    class AlarmTimer
    {
        private List<IAlarm> _alarmsList;
        private Timer _toNextAlarm;
        private IAlarm _nextAlarm;

        public List<IAlarm> AlarmsList
        {
            get { return _alarmsList; }
            set { _alarmsList = value; }
        }

        public void Schedule()
        {
            if (AlarmsList == null)
            {
                return;
            }
            // The old timer is stopped first, so only one pending alarm fires, and none when no
            // alarm is enabled.
            if(_toNextAlarm != null)
            {
                _toNextAlarm.Stop();
            }
            _nextAlarm = FindNextAlarm(AlarmsList);
            if (_nextAlarm == null)
                return;
            TimeSpan timeTillNextAlarm = _nextAlarm.GetNextActivation() - DateTime.Now;
            _toNextAlarm = new Timer();
            // The delay is the whole milliseconds left, e.g. an activation 90 seconds away gives
            // an interval of 90000.
            _toNextAlarm.Interval = (int)timeTillNextAlarm.TotalMilliseconds;
            _toNextAlarm.Tick += LoadPopup;
            _toNextAlarm.Start();
        }

        private IAlarm FindNextAlarm(List<IAlarm> AlarmsList)
        {

            // Starting at MaxValue lets any alarm replace it; an empty list returns null, and on
            // equal times the first alarm is kept.
            DateTime closestDate = DateTime.MaxValue;
            IAlarm closestAlarm = null;
            DateTime nextActivation;
            foreach (IAlarm iAlarm in AlarmsList)
            {
                nextActivation = iAlarm.GetNextActivation();
                if(nextActivation < closestDate)
                {
                    closestDate = nextActivation;
                    closestAlarm = iAlarm;
                }
            }
            return closestAlarm;
        }

        private void LoadPopup(object sender, EventArgs e)
        {
            // The popup uses the alarm chosen at scheduling time; Schedule then stops this
            // repeating timer and picks the next alarm.
            PopupAlarm popup = new PopupAlarm(_nextAlarm);
            popup.Show();
            Schedule();
            Program.MainFormInstance.RefreshPanel();
        }

    }
}
