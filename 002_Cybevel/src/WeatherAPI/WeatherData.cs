/*
 * WeatherData holds one weather report: current conditions and a forecast for today, tomorrow, day
 * 2 and day 3, stored as strings, dates and doubles behind plain get/set properties. Each
 * constructor and each GetWeather overload replaces the whole struct with the value returned by
 * WeatherAPI.GetWeather, and both flags default to false. Serialize turns the public properties
 * into XML with XmlSerializer, returned as an XmlDocument or saved to a file. Deserialize reads
 * such a file back as a new value. Because this is a struct, assigning to this changes only the
 * instance the call is made on, not any earlier copies.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Cybevel.WeatherAPI
{
	[Serializable()]
	public struct WeatherData : IWeatherData
	{
		/// <summary>
		/// XmlSerializer skips private fields, so only the public read/write properties below reach
		/// or come back from XML.
		/// </summary>
		private string _city;
		private string _postal_code;
		private string _latitude_e6;
		private string _longitude_e6;
		private string _unit_system;
		private string _condition;
		private string _humidity;
		private string _icon;
		private string _wind_condition;
		private string _day_of_weekTODAY;
		private string _iconTODAY;
		private string _conditionTODAY;
		private string _day_of_weekTOMORROW;
		private string _day_of_weekDAY2;
		private string _iconDAY2;
		private string _conditionDAY2;
		private string _day_of_weekDAY3;
		private string _iconDAY3;		

		private string _iconTOMORROW;
		private string _conditionDAY3;
		/// <summary>
		/// new DateTime() is DateTime.MinValue, the value these hold until a report is assigned.
		/// </summary>
		private DateTime _forecast_date;
		private DateTime _current_date_time;
		private double _lowTODAY;
		private double _temp_c;
		private double _highTODAY;
		private double _lowTOMORROW;
		private double _highTOMORROW;
		private double _lowDAY2;
		private double _highDAY2;
		private double _lowDAY3;
		private double _highDAY3;
		private double _temp_f;
		private string _conditionTOMORROW;

		/// <summary>
		/// Every field first gets an empty string, zero or DateTime.MinValue. The final assignment
		/// to this then overwrites all of them with the fetched report.
		/// </summary>
		public WeatherData(LanguageCode languageCode, String CityName)
		{
			_city = "";
			_postal_code = "";
			_latitude_e6 = "";
			_longitude_e6 = "";
			_unit_system = "";
			_condition = "";
			_humidity = "";
			_icon = "";
			_wind_condition = "";
			_day_of_weekTODAY = "";
			_iconTODAY = "";
			_conditionTODAY = "";
			_day_of_weekTOMORROW = "";
			_day_of_weekDAY2 = "";
			_iconDAY2 = "";
			_day_of_weekDAY3 = "";
			_conditionDAY2 = "";
			_iconDAY3 = "";
			_iconTOMORROW = "";
			_conditionDAY3 = "";
			_forecast_date = new DateTime();
			_current_date_time = new DateTime();
			_lowTODAY = 0.00;
			_temp_c = 0.00;
			_highTODAY = 0.00;
			_lowTOMORROW = 0.00;
			_highTOMORROW = 0.00;
			_lowDAY2 = 0.00;
			_lowDAY3 = 0.00;
			_highDAY2 = 0.00;
			_highDAY3 = 0.00;
			_temp_f = 0.00;
			_conditionTOMORROW = "";
			// Assigning to this copies every field of the returned value into this struct. Celsius
			// and UseGeoCode are both passed as false here.
			this = WeatherAPI.GetWeather(languageCode, CityName, false, false);
		}

		public WeatherData(LanguageCode languageCode, String CityName, bool Celsius)
		{
			_city = "";
			_postal_code = "";
			_latitude_e6 = "";
			_longitude_e6 = "";
			_unit_system = "";
			_condition = "";
			_humidity = "";
			_icon = "";
			_wind_condition = "";
			_day_of_weekTODAY = "";
			_iconTODAY = "";
			_conditionTODAY = "";
			_day_of_weekTOMORROW = "";
			_day_of_weekDAY2 = "";
			_iconDAY2 = "";
			_day_of_weekDAY3 = "";
			_conditionDAY2 = "";
			_iconDAY3 = "";
			_iconTOMORROW = "";
			_conditionDAY3 = "";
			_forecast_date = new DateTime();
			_current_date_time = new DateTime();
			_lowTODAY = 0.00;
			_temp_c = 0.00;
			_highTODAY = 0.00;
			_lowTOMORROW = 0.00;
			_highTOMORROW = 0.00;
			_lowDAY2 = 0.00;
			_lowDAY3 = 0.00;
			_highDAY2 = 0.00;
			_highDAY3 = 0.00;
			_temp_f = 0.00;
			_conditionTOMORROW = "";
			// Only the Celsius flag comes from the caller. UseGeoCode stays false.
			this = WeatherAPI.GetWeather(languageCode, CityName, Celsius, false);
		}

		public WeatherData(LanguageCode languageCode, String CityName, bool Celsius, bool UseGeoCode)
		{
			_city = "";
			_postal_code = "";
			_latitude_e6 = "";
			_longitude_e6 = "";
			_unit_system = "";
			_condition = "";
			_humidity = "";
			_icon = "";
			_wind_condition = "";
			_day_of_weekTODAY = "";
			_iconTODAY = "";
			_conditionTODAY = "";
			_day_of_weekTOMORROW = "";
			_day_of_weekDAY2 = "";
			_iconDAY2 = "";
			_day_of_weekDAY3 = "";
			_conditionDAY2 = "";
			_iconDAY3 = "";
			_iconTOMORROW = "";
			_conditionDAY3 = "";
			_forecast_date = new DateTime();
			_current_date_time = new DateTime();
			_lowTODAY = 0.00;
			_temp_c = 0.00;
			_highTODAY = 0.00;
			_lowTOMORROW = 0.00;
			_highTOMORROW = 0.00;
			_lowDAY2 = 0.00;
			_lowDAY3 = 0.00;
			_highDAY2 = 0.00;
			_highDAY3 = 0.00;
			_temp_f = 0.00;
			_conditionTOMORROW = "";
			// Both flags are passed through, so the other two constructors behave like this one
			// called with false for the omitted arguments.
			this = WeatherAPI.GetWeather(languageCode, CityName, Celsius, UseGeoCode);
		}

		public string city
		{
			get { return _city;  }
			set { _city = value; }
		}

		public string postal_code
		{
			get { return _postal_code;  }
			set { _postal_code = value; }
		}

		public string latitude_e6
		{
			get { return _latitude_e6;  }
			set { _latitude_e6 = value; }
		}

		public string longitude_e6
		{
			get { return _longitude_e6;  }
			set { _longitude_e6 = value; }
		}

		public string unit_system
		{
			get { return _unit_system;  }
			set { _unit_system = value; }
		}

		public string condition
		{
			get { return _condition;  }
			set { _condition = value; }
		}

		public string humidity
		{
			get { return _humidity;  }
			set { _humidity = value; }
		}

		public string icon
		{
			get { return _icon;  }
			set { _icon = value; }
		}

		public string wind_condition
		{
			get { return _wind_condition;  }
			set { _wind_condition = value; }
		}

		public string day_of_weekTODAY
		{
			get { return _day_of_weekTODAY;  }
			set { _day_of_weekTODAY = value; }
		}

		public string iconTODAY
		{
			get { return _iconTODAY;  }
			set { _iconTODAY = value; }
		}

		public string conditionTODAY
		{
			get { return _conditionTODAY;  }
			set { _conditionTODAY = value; }
		}

		public string day_of_weekTOMORROW
		{
			get { return _day_of_weekTOMORROW;  }
			set { _day_of_weekTOMORROW = value; }
		}

		public string day_of_weekDAY2
		{
			get { return _day_of_weekDAY2;  }
			set { _day_of_weekDAY2 = value; }
		}

		public string iconDAY2
		{
			get { return _iconDAY2;  }
			set { _iconDAY2 = value; }
		}

		public string conditionDAY2
		{
			get { return _conditionDAY2;  }
			set { _conditionDAY2 = value; }
		}

		public string day_of_weekDAY3
		{
			get { return _day_of_weekDAY3;  }
			set { _day_of_weekDAY3 = value; }
		}

		public string iconDAY3
		{
			get { return _iconDAY3;  }
			set { _iconDAY3 = value; }
		}

		public string iconTOMORROW
		{
			get { return _iconTOMORROW;  }
			set { _iconTOMORROW = value; }
		}

		public string conditionDAY3
		{
			get { return _conditionDAY3;  }
			set { _conditionDAY3 = value; }
		}

		public DateTime forecast_date
		{
			get { return _forecast_date;  }
			set { _forecast_date = value; }
		}

		public DateTime current_date_time
		{
			get { return _current_date_time;  }
			set { _current_date_time = value; }
		}

		public double lowTODAY
		{
			get { return _lowTODAY;  }
			set { _lowTODAY = value; }
		}

		public double temp_c
		{
			get { return _temp_c;  }
			set { _temp_c = value; }
		}

		public double highTODAY
		{
			get { return _highTODAY;  }
			set { _highTODAY = value; }
		}

		public double lowTOMORROW
		{
			get { return _lowTOMORROW;  }
			set { _lowTOMORROW = value; }
		}

		public double highTOMORROW
		{
			get { return _highTOMORROW;  }
			set { _highTOMORROW = value; }
		}

		public double lowDAY2
		{
			get { return _lowDAY2;  }
			set { _lowDAY2 = value; }
		}

		public double highDAY2
		{
			get { return _highDAY2;  }
			set { _highDAY2 = value; }
		}

		public double lowDAY3
		{
			get { return _lowDAY3;  }
			set { _lowDAY3 = value; }
		}

		public double highDAY3
		{
			get { return _highDAY3;  }
			set { _highDAY3 = value; }
		}

		public double temp_f
		{
			get { return _temp_f;  }
			set { _temp_f = value; }
		}

		public string conditionTOMORROW
		{
			get { return _conditionTOMORROW;  }
			set { _conditionTOMORROW = value; }
		}


		/// <summary>
		/// ValueType.Equals compares the two structs field by field, so two reports with identical
		/// values are equal.
		/// </summary>
		public override bool Equals(object obj)
		{
 			return base.Equals(obj);
		}

		
		/// <summary>
		/// ValueType.GetHashCode is used unchanged, so the hash may depend on only some of the
		/// fields.
		/// </summary>
		public override int GetHashCode()
		{
 			return base.GetHashCode();
		}

		
		/// <summary>
		/// Returns the type's full name, Cybevel.WeatherAPI.WeatherData, not any weather values.
		/// </summary>
		public override string ToString()
		{
 			return base.ToString();
		}

		

		/// <summary>
		/// Builds the document through Serialize() and writes it to path. An existing file there is
		/// overwritten.
		/// </summary>
		public void Serialize(string path)
		{
			XmlDocument doc = Serialize();
			doc.Save(path);
		}

		/// <summary>
		/// The XML is first written to a StringBuilder through an XmlWriter, then parsed back into
		/// an XmlDocument.
		/// </summary>
		public XmlDocument Serialize()
		{
			StringBuilder sb = new StringBuilder();
			XmlWriterSettings xmlSettings = new XmlWriterSettings();
			XmlWriter xmlWrite = XmlWriter.Create(sb, xmlSettings);

			// this.GetType() is always WeatherData, so the root element is WeatherData and every
			// public read/write property becomes a child element.
			XmlSerializer ser = new XmlSerializer(this.GetType());
			xmlWrite.Flush();
			ser.Serialize(xmlWrite, this);
			// Closing the writer flushes pending output. Reading sb before this could give
			// incomplete XML that LoadXml would reject.
			xmlWrite.Close();

			XmlDocument doc = new XmlDocument();
			doc.LoadXml(sb.ToString());

			return doc;
		}

		/// <summary>
		/// This returns a new value read from the file and leaves the current instance unchanged,
		/// so the caller must use the result. Malformed XML makes XmlSerializer throw
		/// InvalidOperationException. A missing or unreadable file raises an IOException, which is
		/// rethrown.
		/// </summary>
		public WeatherData Deserialize(string path)
		{
			try
			{
				XmlSerializer ser = new XmlSerializer(this.GetType());
				System.IO.StreamReader str = new System.IO.StreamReader(path);
				try
				{
					return (WeatherData)ser.Deserialize(str);
				}
				finally
				{
					// The finally block closes the reader even when deserialization throws, so the
					// file is not left open.
					str.Close();
				}
			}
			catch (System.IO.IOException e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Unlike Deserialize, this refreshes the instance in place. When the struct is reached
		/// through a property getter, the call updates a temporary copy instead of the stored
		/// value.
		/// </summary>
		public void GetWeather(LanguageCode languageCode, string CityName)
		{
			this = WeatherAPI.GetWeather(languageCode, CityName, false, false);
		}

		public void GetWeather(LanguageCode languageCode, string CityName, bool Celsius)
		{
			this = WeatherAPI.GetWeather(languageCode, CityName, Celsius, false);
		}

		public void GetWeather(LanguageCode languageCode, string CityName, bool Celsius, bool UseGeoCode)
		{
			// The other two overloads are this one with Celsius and UseGeoCode defaulting to
			// false.
			this = WeatherAPI.GetWeather(languageCode, CityName, Celsius, UseGeoCode);
		}
	}
}
