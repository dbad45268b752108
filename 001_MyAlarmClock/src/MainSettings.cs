/*
 * Holds the program's settings in one lazily created shared instance and stores them as hand-built
 * XML. Save writes the scalar settings and, for each alarm, its flags, schedule and media paths to
 * Constants.SettingsFilePath. Load reads that file back through LoadFromFile, which rebuilds every
 * alarm as an Alarm with a WeeklyEventSchedule. Load swallows any failure, and Save swallows a
 * failure of its final write; both record it in ErrorLoad, which ResetToDefaultSettings clears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using MyAlarmClock.AlarmSchedules;

namespace MyAlarmClock {
	[Serializable]
	public class MainSettings {
        /// <summary>
        /// Load sets this to true on any failure, and Save sets it when writing the document fails;
        /// only ResetToDefaultSettings sets it back to false.
        /// </summary>
        public bool ErrorLoad = false;

		private TimeSpan _snoozeDuration = Constants.DefaultSnoozeDuration;
		private TimeSpan _fadeDuration = Constants.DefaultFadeDuration;
		private TimeSpan _maxAlarmDuration = Constants.DefaultMaxAlarmDuration;
		private List<IAlarm> _alarmsList;
		private string _userName = null;
		private string _weatherLocation = null;
		private bool _celsiusScale = true;
		private Constants.ClockSystem _clockSystem = Constants.ClockSystem.h24;
		private string _configFilePath = Constants.DefaultConfigFilePath;

		/// <summary>
		/// Created on the first read of Instance; nothing here replaces it afterwards.
		/// </summary>
		private static MainSettings _instance;
		public static MainSettings Instance {
			get {
				if (_instance == null)
					_instance = new MainSettings();
				return _instance;
			}
		}

		/// <summary>
		/// The getter never returns null: a null field, as ResetToDefaultSettings leaves it,
		/// becomes a new empty list on the next access. Save and Load handle alarms themselves, so
		/// XmlIgnore only affects XmlSerializer.
		/// </summary>
		[XmlIgnore]
		public List<IAlarm> AlarmsList {
			get {
				if (_alarmsList == null)
					_alarmsList = new List<IAlarm>();
				return _alarmsList;
			}
			set { _alarmsList = value;}
		}

		[XmlElement]
		public TimeSpan SnoozeDuration {
			get { return _snoozeDuration;}
			set { _snoozeDuration = value;}
		}

		public TimeSpan FadeDuration {
			get { return _fadeDuration;}
			set { _fadeDuration = value;}
		}

		public TimeSpan MaxAlarmDuration {
			get { return _maxAlarmDuration;}
			set { _maxAlarmDuration = value;}
		}	

		public string UserName {
			get { return _userName;}
			set { _userName = value; }
		}

		public string WeatherLocation {
			get { return _weatherLocation; }
			set { _weatherLocation = value;}
		}

		public bool CelsiusScale {
			get { return _celsiusScale; }
			set { _celsiusScale = value; }
		}

		public Constants.ClockSystem ClockSystem {
			get { return _clockSystem; }
			set { _clockSystem = value; }
		}

		public string ConfigFilePath {
			get { return _configFilePath; }
			set { _configFilePath = value; }
		}

		/// <summary>
		/// UserName, ClockSystem and ConfigFilePath are left as they are; WeatherLocation becomes
		/// an empty string rather than null.
		/// </summary>
		public void ResetToDefaultSettings() {
			_alarmsList = null;
			_snoozeDuration = Constants.DefaultSnoozeDuration;
			_fadeDuration = Constants.DefaultFadeDuration;
			_maxAlarmDuration = Constants.DefaultMaxAlarmDuration;
			WeatherLocation = string.Empty;
			_celsiusScale = true;
			ErrorLoad = false;
		}

        /// <summary>
        /// Durations are written as plain numbers whose units Load must match: a 10-minute snooze
        /// gives "10" and a 30-second fade gives "30". Load looks elements up by tag name, so their
        /// order here does not matter to it.
        /// </summary>
        public void Save() {
			XmlDocument doc = new XmlDocument();
			XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", Encoding.UTF8.HeaderName, null);
			doc.AppendChild(xmldecl);
			XmlElement root = doc.CreateElement("Settings");
			doc.AppendChild(root);

			XmlElement snoozeDuration = doc.CreateElement("SnoozeDuration");
			snoozeDuration.InnerText = SnoozeDuration.TotalMinutes.ToString();
			root.AppendChild(snoozeDuration);

			XmlElement fadeDuration = doc.CreateElement("FadeDuration");
			// Stored as whole seconds, since the default is 30 seconds.
			fadeDuration.InnerText = FadeDuration.TotalSeconds.ToString();
			root.AppendChild(fadeDuration);

			XmlElement maxAlarmDuration = doc.CreateElement("MaxAlarmDuration");
			maxAlarmDuration.InnerText = MaxAlarmDuration.TotalMinutes.ToString();
			root.AppendChild(maxAlarmDuration);

			XmlElement weatherLocation = doc.CreateElement("WeatherLocation");
			weatherLocation.InnerText = WeatherLocation;
			root.AppendChild(weatherLocation);

			XmlElement celsiusScale = doc.CreateElement("CelsiusScale");
			celsiusScale.InnerText = CelsiusScale.ToString();
			root.AppendChild(celsiusScale);

			XmlElement clockSystem = doc.CreateElement("ClockSystem");
			clockSystem.InnerText = ClockSystem.ToString();
			root.AppendChild(clockSystem);

			XmlElement alarmListElement = doc.CreateElement("AlarmList");
			foreach (IAlarm alarm in AlarmsList) {
				XmlElement alarmElement = doc.CreateElement("Alarm");

				XmlElement nameElement = doc.CreateElement("Name");
				nameElement.InnerText = alarm.Name;
				alarmElement.AppendChild(nameElement);

				XmlElement enabledElement = doc.CreateElement("Enabled");
				enabledElement.InnerText = alarm.Enabled.ToString();
				alarmElement.AppendChild(enabledElement);

				XmlElement loopMediaElement = doc.CreateElement("LoopMedia");
				loopMediaElement.InnerText = alarm.LoopMedia.ToString();
				alarmElement.AppendChild(loopMediaElement);

				XmlElement showWeatherForecastElement = doc.CreateElement("ShowWeatherForecast");
				showWeatherForecastElement.InnerText = alarm.ShowWeatherForecast.ToString();
				alarmElement.AppendChild(showWeatherForecastElement);

				// The Type attribute and the element's children both come from the schedule
				// itself.
				XmlElement alarmScheduleElement = doc.CreateElement("Schedule");
				XmlAttribute typeAttribute = doc.CreateAttribute("Type");
				typeAttribute.InnerText = alarm.AlarmSchedule.GetEventType();
				alarmScheduleElement.Attributes.Append(typeAttribute);

				alarm.AlarmSchedule.SerializeToXml(doc, alarmScheduleElement);
				alarmElement.AppendChild(alarmScheduleElement);

				XmlElement mediaElement = doc.CreateElement("Media");
				foreach (string mediaFilePath in alarm.MediaList) {
					XmlElement pathElement = doc.CreateElement("Path");
					pathElement.InnerText = mediaFilePath;
					mediaElement.AppendChild(pathElement);
				}

				alarmElement.AppendChild(mediaElement);
				alarmListElement.AppendChild(alarmElement);
			}
			
			root.AppendChild(alarmListElement);

			// StreamWriter cannot create a file inside a missing folder, so the user data folder
			// is created first.
			if(!Directory.Exists(Constants.UserDataFolder)) {
				Directory.CreateDirectory(Constants.UserDataFolder);
			}

			using (TextWriter writer = new StreamWriter(Constants.SettingsFilePath)) {
				// Only a failure of doc.Save is caught here; an exception from CreateDirectory or
				// from the StreamWriter constructor propagates out of Save.
				try { doc.Save(writer); }catch { ErrorLoad = true; }
				finally { writer.Close(); }
			}
        }

        /// <summary>
        /// A missing file, a missing element other than FadeDuration or unparsable text all end
        /// here and set ErrorLoad.
        /// </summary>
        public void Load() {
            try{
                LoadFromFile(Constants.SettingsFilePath);
            }catch{ ErrorLoad = true;}
        }

		private void LoadFromFile(string filepath) {
			XmlDocument doc = new XmlDocument();
			// With no resolver, DTDs and external entities referenced by the file are not fetched.
			doc.XmlResolver = null;
			using (TextReader reader = new StreamReader(filepath)) {
				try {
					doc.Load(reader);

					// If the element is missing, [0] is null and reading InnerText throws. The
					// text must be a whole number, so "10" becomes a 10-minute TimeSpan.
					SnoozeDuration = new TimeSpan(0, Convert.ToInt32(doc.GetElementsByTagName("SnoozeDuration")[0].InnerText), 0);
					MaxAlarmDuration = new TimeSpan(0, Convert.ToInt32(doc.GetElementsByTagName("MaxAlarmDuration")[0].InnerText), 0);
					// A file saved before FadeDuration was written keeps the default.
					XmlNode fadeDuration = doc.GetElementsByTagName("FadeDuration")[0];
					if (fadeDuration != null)
						FadeDuration = new TimeSpan(0, 0, Convert.ToInt32(fadeDuration.InnerText));
					WeatherLocation = doc.GetElementsByTagName("WeatherLocation")[0].InnerText;
					CelsiusScale = bool.Parse(doc.GetElementsByTagName("CelsiusScale")[0].InnerText);
					// Any text other than exactly "h12", including "h24", selects the 24-hour
					// system.
					ClockSystem = (doc.GetElementsByTagName("ClockSystem")[0].InnerText == "h12") ? Constants.ClockSystem.h12 : Constants.ClockSystem.h24;

					// Alarms are collected in a separate list, so AlarmsList is replaced only
					// after every alarm parses. The scalar settings above are already assigned by
					// then, so a later failure leaves them updated but keeps the old alarms.
					List<IAlarm> tempAlarmsList = new List<IAlarm>();
					foreach (XmlElement alarm in doc.GetElementsByTagName("Alarm")) {
						string alarmName = alarm.SelectNodes("Name")[0].InnerText;
						bool alarmEnabled = bool.Parse(alarm.SelectNodes("Enabled")[0].InnerText);
						bool loopMedia = bool.Parse(alarm.SelectNodes("LoopMedia")[0].InnerText);
						bool showWeatherForecast = bool.Parse(alarm.SelectNodes("ShowWeatherForecast")[0].InnerText);

						// DayTime is a time of day; for example, "07:30:00" parses to 7 hours 30
						// minutes.
						TimeSpan alarmDayTime = TimeSpan.Parse(alarm.SelectNodes("Schedule/DayTime")[0].InnerText);
						List<DayOfWeek> alarmDays = new List<DayOfWeek>();
						foreach (XmlNode day in alarm.SelectNodes("Schedule/Days/Day")) {
							alarmDays.Add(Constants.StringToWeekDay(day.InnerText));
						}
						
						// Every loaded alarm gets a weekly schedule, whatever Type attribute Save
						// wrote.
						IEventSchedule alarmEvent = new WeeklyEventSchedule(alarmDays, alarmDayTime);

						List<string> alarmMedia = new List<string>();
						foreach (XmlNode media in alarm.SelectNodes("Media/Path")) {
							alarmMedia.Add(media.InnerText);
						}
						
						// The constructor takes its arguments in a different order from the XML:
						// name, schedule, media, loop, forecast, enabled.
						tempAlarmsList.Add(new Alarm(alarmName, alarmEvent, alarmMedia, loopMedia, showWeatherForecast, alarmEnabled));
					}

					AlarmsList = tempAlarmsList;
				} catch {
					throw;
				} finally {
					reader.Close();
				}
			}

		}
	}
}
