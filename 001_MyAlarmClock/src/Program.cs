/*
 * Starts the app: it loads the saved settings, sets up weather lookup, gives the loaded alarm list
 * to one shared AlarmTimer and schedules it, then runs the main form. The timer and the form are
 * kept in static fields so other classes can reach them.
 */
using System;
using System.Windows.Forms;

namespace MyAlarmClock
{
    static class Program
    {
        private static AlarmTimer _mainAlarmTimer;
        private static MainForm _mainFormInstance;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Load settings
            MainSettings.Instance.Load();

            // Initialize weather retriever
            WeatherRetriever.Init();

            // Initialize main Alarm Timer
            _mainAlarmTimer = new AlarmTimer();
            // Settings must be loaded first, or the timer would get the alarm list before it is
            // read.
            MainAlarmTimer.AlarmsList = MainSettings.Instance.AlarmsList;
            MainAlarmTimer.Schedule();

            // The timer is scheduled before the form exists, so the form can read it as soon as it
            // is built.
            _mainFormInstance = new MainForm();

            Application.Run(_mainFormInstance);
        }

        public static AlarmTimer MainAlarmTimer
        {
            get { return _mainAlarmTimer; }
        }

        public static MainForm MainFormInstance
        {
            get { return _mainFormInstance; }
        }
    }
}
