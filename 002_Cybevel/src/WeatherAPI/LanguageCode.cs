namespace Cybevel.WeatherAPI
{
	/// <summary>
	/// The language the weather service is asked in.
	/// </summary>
	public enum LanguageCode
	{
		Englisch
	}
}
