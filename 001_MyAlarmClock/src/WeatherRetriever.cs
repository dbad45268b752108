/*
 * Wraps one static weather provider built from the saved location and temperature scale, and gives
 * today's readings as whole numbers. Init must run first; while no provider exists, because the
 * location is empty or construction failed, every getter returns 0 and ValidLocation returns
 * false.
 */
using Cybevel.WeatherAPI;


namespace MyAlarmClock
{
    public static class WeatherRetriever
    {
        private static IWeatherData _dataProvider;
        
        public static void Init()
        {
            try
            { 
                if (MainSettings.Instance.WeatherLocation.Length > 0)
                    _dataProvider = new WeatherData(LanguageCode.Englisch, MainSettings.Instance.WeatherLocation, MainSettings.Instance.CelsiusScale);
            }
            catch
            {
                // A failure is recorded on the settings flag instead of thrown, leaving the
                // provider null.
                MainSettings.Instance.ErrorLoad = true;
            }
        }

        public static int GetCurrentTemprature()
        {
            if (_dataProvider == null)
                return 0;
            if (MainSettings.Instance.CelsiusScale)
                return (int)_dataProvider.temp_c;
            return (int)_dataProvider.temp_f;
        }

        public static int GetTodayForecastLow()
        {
            if (_dataProvider == null)
                return 0;
            return (int)_dataProvider.lowTODAY;
        }

        public static int GetTodayForecastHigh()
        {
            if (_dataProvider == null)
                return 0;
            return (int)_dataProvider.highTODAY;

        }

        public static bool ValidLocation(string location)
        {
            if (_dataProvider == null) //there's no API support
                return false;
            try
            {
                // A location counts as valid when this lookup finishes without throwing.
                _dataProvider.GetWeather(LanguageCode.Englisch, location);
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
