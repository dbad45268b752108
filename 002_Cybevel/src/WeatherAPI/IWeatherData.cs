/*
 * Current temperature in both scales, today's low and high, and GetWeather.
 */
namespace Cybevel.WeatherAPI
{
	public interface IWeatherData
	{
		double temp_c { get; }
		double temp_f { get; }
		double lowTODAY { get; }
		double highTODAY { get; }
		void GetWeather(LanguageCode languageCode, string CityName);
	}
}
