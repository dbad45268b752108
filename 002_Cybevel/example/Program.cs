/*
 * Builds a WeatherData for the place given as the first argument, which must be present, and
 * writes it to weather.xml in the temp folder. It reads that file back, so everything printed and
 * mapped comes from the saved copy. The four day lines print the lows and highs with at most one
 * decimal. Finally it centres a Map on the saved coordinates and shows it in a MapGeneratorGUI
 * inside a new window.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Cybevel.Maps;
using Cybevel.Maps.GoogleMapGenerator;
using Cybevel.WeatherAPI;

namespace CybevelExample
{
	/// <summary>
	/// Fetches a place's weather, saves it, reads it back and prints it, then shows the place on
	/// a map. Usage: CybevelExample.exe PLACE
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			WeatherData weather = new WeatherData(LanguageCode.Englisch, args[0], true);
			string path = Path.Combine(Path.GetTempPath(), "weather.xml");
			weather.Serialize(path);
			WeatherData saved = weather.Deserialize(path);

			Console.WriteLine("Read back from " + path + ":");
			Console.WriteLine("{0}: {1}, {2} °F / {3} °C, {4}, {5}", saved.city, saved.condition, saved.temp_f, saved.temp_c, saved.humidity, saved.wind_condition);
			Console.WriteLine("{0}: {1:0.#} to {2:0.#} °C", saved.day_of_weekTODAY, saved.lowTODAY, saved.highTODAY);
			Console.WriteLine("{0}: {1:0.#} to {2:0.#} °C", saved.day_of_weekTOMORROW, saved.lowTOMORROW, saved.highTOMORROW);
			Console.WriteLine("{0}: {1:0.#} to {2:0.#} °C", saved.day_of_weekDAY2, saved.lowDAY2, saved.highDAY2);
			Console.WriteLine("{0}: {1:0.#} to {2:0.#} °C", saved.day_of_weekDAY3, saved.lowDAY3, saved.highDAY3);

			Map map = new Map();
			// The coordinates are stored as millionths of a degree, for example "47620000" / 1e6 =
			// 47.62; the invariant culture keeps the parse independent of the machine's locale.
			map.Latitude = double.Parse(saved.latitude_e6, CultureInfo.InvariantCulture) / 1e6;
			map.Longitude = double.Parse(saved.longitude_e6, CultureInfo.InvariantCulture) / 1e6;
			Form window = new Form();
			window.Text = saved.city;
			MapGeneratorGUI gui = new MapGeneratorGUI(map);
			window.Controls.Add(gui);
			// Sizing the window to the control keeps the map panel from being cropped.
			window.ClientSize = gui.Size;
			Application.Run(window);
		}
	}
}
