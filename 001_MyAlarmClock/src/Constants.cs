/*
 * Holds program-wide static values: colours, message and greeting texts, default durations and
 * file locations, plus helpers that convert between DayOfWeek and display strings and check media
 * paths. Every field is public static and not readonly, so a change made by any caller is seen
 * everywhere.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MyAlarmClock
{
	public class Constants
	{

		public enum ClockSystem { h12, h24 };
        public static Color HightlightOnColor = Color.FromArgb(207, 221, 224);
        public static Color HightlightOffColor = SystemColors.ControlLightLight;
        public static string WeeklyEventName = "Weekly";
        /// <summary>
        /// Extensions are stored lower case and without the dot; IsValidMediaFile adds the dot and
        /// compares against a lowercased path.
        /// </summary>
        public static string[] MediaExts = { "mp3", "wav" };

		#region Converters
		/// <summary>
		/// Any value outside the seven named days, such as (DayOfWeek)7, yields "Error" instead of
		/// throwing.
		/// </summary>
		public static string WeekDayToShortString(DayOfWeek day)
		{
			switch (day)
			{
				case DayOfWeek.Sunday: return "Sun";
				case DayOfWeek.Monday: return "Mon";
				case DayOfWeek.Tuesday: return "Tue";
				case DayOfWeek.Wednesday: return "Wed";
				case DayOfWeek.Thursday: return "Thu";
				case DayOfWeek.Friday: return "Fri";
				case DayOfWeek.Saturday: return "Sat";
				default: return "Error";
			}
		}

		public static string WeekDayToLongString(DayOfWeek day)
		{
            switch (day)
            {
                case DayOfWeek.Sunday: return "Sunday";
                case DayOfWeek.Monday: return "Monday";
                case DayOfWeek.Tuesday: return "Tuesday";
                case DayOfWeek.Wednesday: return "Wednesday";
                case DayOfWeek.Thursday: return "Thursday";
                case DayOfWeek.Friday: return "Friday";
                case DayOfWeek.Saturday: return "Saturday";
                default: return "Error";
            }
		}

        /// <summary>
        /// Reverses WeekDayToLongString only; matching is exact and case-sensitive, so "monday" or
        /// "Mon" throws.
        /// </summary>
        public static DayOfWeek StringToWeekDay(string day)
        {
            switch (day)
            {
                case "Sunday": return DayOfWeek.Sunday;
                case "Monday": return DayOfWeek.Monday;
                case "Tuesday": return DayOfWeek.Tuesday;
                case "Wednesday": return DayOfWeek.Wednesday;
                case "Thursday": return DayOfWeek.Thursday;
                case "Friday": return DayOfWeek.Friday;
                case "Saturday": return DayOfWeek.Saturday;
                default: throw new Exception("Bad day string");
            }
        }
		#endregion

        /// <summary>
        /// Returns false for a path that does not exist before looking at the extension. For
        /// example, an existing "C:\Music\Song.MP3" lowercases to "...song.mp3", which ends with
        /// ".mp3", so the method returns true.
        /// </summary>
        public static bool IsValidMediaFile(string filePath)
        {
            if (!File.Exists(filePath))
                return false;

            string lowerPath = filePath.ToLower();
            foreach (string ext in MediaExts)
            {
                if (lowerPath.EndsWith("." + ext))
                    return true;
            }
            return false;
        }

        #region Messages
        public static string MessageCaption = "Set Alarm Clock";
        public static string WarningMediaEmpty = "You must choose a media file.";
        public static string WarningInvalidMedia = "Invalid media file.\nMake sure the path is correct.";
        public static string WarningWeekDayNotChosen = "You must choose atleast one week day.";
        public static string WarningInvalidWeatherLocation = "The weather location you chose is invalid.\nPlease try another location or set it to blank.";

        public static string QuestionClosePopupOnSnooze = "This alarm is currently in snooze mode.\nIf you close it, it will not restart at the end of the snooze period.";
        /// <summary>
        /// Ends with a space so further text can follow directly.
        /// </summary>
        public static string QuestionDelete = "Are you sure you want to permenantly remove the item ";

        public static string ErrorLoadSettings = "An error occured while loading the program settings. Either the settings file is corrupt or missing.\nWould you like to create a new settings file?";
        #endregion

        #region Default Settings
        /// <summary>
        /// TimeSpan(hours, minutes, seconds): 30 minutes here, 5 minutes for snooze and 30 seconds
        /// for the fade.
        /// </summary>
        public static TimeSpan DefaultMaxAlarmDuration = new TimeSpan(0, 30, 0);
        public static TimeSpan DefaultSnoozeDuration = new TimeSpan(0, 5, 0);
        public static TimeSpan DefaultFadeDuration = new TimeSpan(0, 0, 30);

        /// <summary>
        /// Relative path, so it resolves against the process's current working directory rather
        /// than UserDataFolder.
        /// </summary>
        public static string DefaultConfigFilePath = "Settings.xml";
        #endregion

        #region Popup
        public static string GreetingMorning = "Good morning!";
        public static string GreetingNoon = "Good Afternoon!";
        public static string GreetingAfternoon = "Good Afternoon!";
        public static string GreetingEvening = "Good evening!";
        public static string GreetingNight = "Good night!";
        /// <summary>
        /// {0} is filled with the snooze length in minutes.
        /// </summary>
        public static string SnoozeText = "Press the (space) key for a {0} minutes snooze";
        public static string TempratureCurrent = "Current temprature in {0} is: {1}° {2}";
        /// <summary>
        /// {0} and {1} are the low and high values, and {2}, the unit, is used twice.
        /// </summary>
        public static string TempratureToday = "Today tempratures will range from {0}° {2} to {1}° {2}";
        #endregion

        public static string ExitText = "Do you really want to exit Set Alarm Clock?\nIf you exit none of the alarms will be activated.";

        /// <summary>
        /// Static initialisers run in textual order, so this must stay above SettingsFilePath. If
        /// it were moved below, SettingsFilePath would be built while this field is still null.
        /// </summary>
        public static string UserDataFolder = Path.Combine( Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Set Alarm Clock");
        public static string SettingsFilePath = Path.Combine(UserDataFolder,"settings.xml");

        /// <summary>
        /// Resolved from the executable's folder when the class is first initialised.
        /// </summary>
        public static string DefaultAlarmMediaPath = Path.Combine(Application.StartupPath,"bell.mp3");

        public static string WebsiteURL = "http://clock.example";
    }
}
