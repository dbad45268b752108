/*
 * Checks WeatherData against the weather service started in the constructor. Places are looked up
 * by name, with the third argument true and false, and by a comma-separated pair with a fourth
 * argument true. The tests also check that unknown input throws and that an XML round trip through
 * a temp file yields an equal value.
 */
using System;
using System.Globalization;
using System.IO;
using Cybevel.WeatherAPI;
using Xunit;

public class WeatherTests
{
    public WeatherTests()
    {
        // xUnit builds a new instance for each test, so this runs before every test.
        Ui.StartWeatherService();
    }

    [Fact]
    public void FetchesAPlaceInCelsiusOrFahrenheitAndByItsGeoCode()
    {
        WeatherData celsius = new WeatherData(LanguageCode.Englisch, "tel aviv", true);
        Assert.Equal("Tel Aviv", celsius.city);
        Assert.Equal(new[] { 72.0, 22.0 }, new[] { celsius.temp_f, celsius.temp_c });
        // Compared after rounding to one decimal, so 16.07 matches 16.1.
        Assert.Equal(new[] { 16.1, 23.9, 17.2, 25.6 }, new[] { celsius.lowTODAY, celsius.highTODAY, celsius.lowDAY3, celsius.highDAY3 }, new RoundedTo1());
        // Tomorrow's abbreviated day name in invariant culture, such as "Mon".
        Assert.Equal(DateTime.Now.AddDays(1).ToString("ddd", CultureInfo.InvariantCulture), celsius.day_of_weekTOMORROW);
        Assert.Equal("Humidity: 55%", celsius.humidity);

        WeatherData fahrenheit = new WeatherData(LanguageCode.Englisch, "Tel Aviv", false);
        Assert.Equal(new[] { 61.0, 75.0, 63.0, 78.0 }, new[] { fahrenheit.lowTODAY, fahrenheit.highTODAY, fahrenheit.lowDAY3, fahrenheit.highDAY3 });

        WeatherData geoCode = new WeatherData(LanguageCode.Englisch, "32066667,34766667", true, true);
        Assert.Equal("Tel Aviv", geoCode.city);
        Assert.Equal(celsius.lowTODAY, geoCode.lowTODAY);
    }

    [Fact]
    public void UnknownPlaceThrows()
    {
        Assert.ThrowsAny<Exception>(() => new WeatherData(LanguageCode.Englisch, "Atlantis"));
        Assert.ThrowsAny<Exception>(() => new WeatherData(LanguageCode.Englisch, "1,2", true, true));
    }

    [Fact]
    public void SerializeThenDeserializeGivesAnEqualValue()
    {
        WeatherData weather = new WeatherData(LanguageCode.Englisch, "Sydney", true);
        // The Guid keeps file names unique across runs.
        string path = Path.Combine(Path.GetTempPath(), "alarm-tests-" + Guid.NewGuid() + ".xml");
        weather.Serialize(path);
        Assert.Contains("<city>Sydney</city>", File.ReadAllText(path));
        Assert.Equal(weather, new WeatherData().Deserialize(path));
    }

    private class RoundedTo1 : System.Collections.Generic.IEqualityComparer<double>
    {
        /// <summary>
        /// Math.Round rounds midpoints to even by default, so 0.25 becomes 0.2.
        /// </summary>
        public bool Equals(double x, double y) { return Math.Round(x, 1) == Math.Round(y, 1); }
        public int GetHashCode(double x) { return Math.Round(x, 1).GetHashCode(); }
    }
}
