/*
 * Builds a request URL from the configured service address, the place and a language code, then
 * downloads the XML reply and copies its values into a new WeatherData. The current conditions
 * come from current_conditions, and the first four forecast_conditions elements fill the today,
 * tomorrow, day-2 and day-3 fields in document order. Every value is read from a data attribute
 * through Data, and Number and Temperature add parsing on top of it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Net;
using System.Text;
using System.Xml;

namespace Cybevel.WeatherAPI
{
	/// <summary>
	/// Asks the XML weather service named by the appSettings key WeatherServiceUrl about one place.
	/// </summary>
	public static class WeatherAPI
	{
		/// <summary>
		/// This supplies the hl parameter value for each language code; a code without an entry
		/// here makes the lookup throw KeyNotFoundException.
		/// </summary>
		private static readonly Dictionary<LanguageCode, string> _languages = new Dictionary<LanguageCode, string>
		{
			{ LanguageCode.Englisch, "en" }
		};

		/// <summary>
		/// With UseGeoCode, CityName is "latitude_e6,longitude_e6". Lows and highs come in °F when
		/// the reply's unit system is US, and are turned into °C when Celsius is set. A place the
		/// service doesn't know throws.
		/// </summary>
		public static WeatherData GetWeather(LanguageCode languageCode, string CityName, bool Celsius, bool UseGeoCode)
		{
			// For example, "47620000,-122350000" is sent as ",,,47620000,-122350000" before it is
			// escaped.
			string place = UseGeoCode ? ",,," + CityName : CityName;
			string url = ConfigurationManager.AppSettings["WeatherServiceUrl"] + "?weather=" + Uri.EscapeDataString(place) + "&hl=" + _languages[languageCode];
			XmlDocument doc = new XmlDocument();
			// With no resolver, the parser doesn't fetch DTDs or external entities that the reply
			// refers to.
			doc.XmlResolver = null;
			using (WebClient client = new WebClient())
			{
				client.Encoding = Encoding.UTF8;
				doc.LoadXml(client.DownloadString(url));
			}

			XmlNode weather = doc.SelectSingleNode("xml_api_reply/weather");
			// A reply without a weather element, or one carrying problem_cause, is treated as an
			// unknown place.
			if (weather == null || weather.SelectSingleNode("problem_cause") != null)
				throw new ArgumentException("The weather service doesn't know the place " + CityName);

			WeatherData data = new WeatherData();
			data.city = Data(weather, "forecast_information/city");
			data.postal_code = Data(weather, "forecast_information/postal_code");
			data.latitude_e6 = Data(weather, "forecast_information/latitude_e6");
			data.longitude_e6 = Data(weather, "forecast_information/longitude_e6");
			data.forecast_date = DateTime.ParseExact(Data(weather, "forecast_information/forecast_date"), "yyyy-MM-dd", CultureInfo.InvariantCulture);
			// The timestamp must end in a literal "+0000"; any other text, or an empty value from
			// Data, makes ParseExact throw FormatException.
			data.current_date_time = DateTime.ParseExact(Data(weather, "forecast_information/current_date_time"), "yyyy-MM-dd HH:mm:ss '+0000'", CultureInfo.InvariantCulture);
			data.unit_system = Data(weather, "forecast_information/unit_system");

			data.condition = Data(weather, "current_conditions/condition");
			data.temp_f = Number(weather, "current_conditions/temp_f");
			data.temp_c = Number(weather, "current_conditions/temp_c");
			data.humidity = Data(weather, "current_conditions/humidity");
			data.icon = Data(weather, "current_conditions/icon");
			data.wind_condition = Data(weather, "current_conditions/wind_condition");

			// Only a reply in US units is converted, and only when Celsius was asked for; a metric
			// reply passes through unchanged.
			bool toCelsius = Celsius && data.unit_system == "US";
			// The reply must hold at least four forecast_conditions elements, because indexes 0 to
			// 3 are read without a count check.
			XmlNodeList days = weather.SelectNodes("forecast_conditions");
			data.day_of_weekTODAY = Data(days[0], "day_of_week");
			data.lowTODAY = Temperature(days[0], "low", toCelsius);
			data.highTODAY = Temperature(days[0], "high", toCelsius);
			data.iconTODAY = Data(days[0], "icon");
			data.conditionTODAY = Data(days[0], "condition");
			data.day_of_weekTOMORROW = Data(days[1], "day_of_week");
			data.lowTOMORROW = Temperature(days[1], "low", toCelsius);
			data.highTOMORROW = Temperature(days[1], "high", toCelsius);
			data.iconTOMORROW = Data(days[1], "icon");
			data.conditionTOMORROW = Data(days[1], "condition");
			data.day_of_weekDAY2 = Data(days[2], "day_of_week");
			data.lowDAY2 = Temperature(days[2], "low", toCelsius);
			data.highDAY2 = Temperature(days[2], "high", toCelsius);
			data.iconDAY2 = Data(days[2], "icon");
			data.conditionDAY2 = Data(days[2], "condition");
			data.day_of_weekDAY3 = Data(days[3], "day_of_week");
			data.lowDAY3 = Temperature(days[3], "low", toCelsius);
			data.highDAY3 = Temperature(days[3], "high", toCelsius);
			data.iconDAY3 = Data(days[3], "icon");
			data.conditionDAY3 = Data(days[3], "condition");
			return data;
		}

		/// <summary>
		/// Every value of the reply stands in the data attribute of its element.
		/// </summary>
		private static string Data(XmlNode node, string path)
		{
			XmlNode value = node.SelectSingleNode(path + "/@data");
			// A missing attribute yields "" rather than null, so the string fields are never null;
			// Number then fails on "".
			return value == null ? "" : value.Value;
		}

		private static double Number(XmlNode node, string path)
		{
			// The invariant culture makes "12.5" parse the same way whatever the machine's locale.
			return double.Parse(Data(node, path), CultureInfo.InvariantCulture);
		}

		private static double Temperature(XmlNode node, string path, bool toCelsius)
		{
			double fahrenheit = Number(node, path);
			// For example, a low of 50 °F becomes (50 - 32) * 5 / 9 = 10 °C; because the left side
			// is a double, 5 / 9 is never done as integer division.
			return toCelsius ? (fahrenheit - 32) * 5 / 9 : fahrenheit;
		}
	}
}
