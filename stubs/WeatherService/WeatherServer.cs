// Stand-in for the classic XML weather service that Cybevel's WeatherAPI was written for, which
// no longer exists. It answers GET /ig/api?weather=PLACE&hl=LANGUAGE on this machine from the
// places in places.txt, and answers problem_cause for any other place.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace WeatherService
{
    /// <summary>
    /// Reads places.txt into rows split on '|', skipping empty lines and lines that start with '#'.
    /// A background thread then answers every request with XML built from one row: the row whose
    /// city equals the weather parameter in any case, or whose latitude and longitude equal those
    /// in a ",,,lat,lon" query. With no match, the reply holds only a problem_cause element. The
    /// temp_c value is derived from temp_f, and each of the four forecast days reuses the current
    /// condition and icon.
    /// </summary>
    public static class WeatherServer
    {
        private enum Field { City, PostalCode, Latitude, Longitude, Condition, Humidity, Wind, TempF, Today }

        /// <summary>
        /// Starts answering at the prefix (for example http://127.0.0.1:8089/) on a thread of its
        /// own; Stop the listener to end it.
        /// </summary>
        public static HttpListener Start(string prefix, string placesFile)
        {
            List<string[]> places = File.ReadAllLines(placesFile)
                .Where(line => line.Length > 0 && !line.StartsWith("#"))
                .Select(line => line.Split('|'))
                .ToList();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Thread thread = new Thread(() => Serve(listener, places));
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        private static void Serve(HttpListener listener, List<string[]> places)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                byte[] body = Encoding.UTF8.GetBytes(Reply(places, context.Request.QueryString["weather"] ?? "").ToString());
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// A place is asked for by its name, in any case, or as ",,,latitude_e6,longitude_e6".
        /// </summary>
        private static XElement Reply(List<string[]> places, string asked)
        {
            string[] geoCode = asked.StartsWith(",,,") ? asked.Substring(3).Split(',') : null;
            string[] place = places.FirstOrDefault(p => geoCode == null
                ? string.Equals(p[(int)Field.City], asked, StringComparison.OrdinalIgnoreCase)
                : geoCode.Length == 2 && p[(int)Field.Latitude] == geoCode[0] && p[(int)Field.Longitude] == geoCode[1]);
            XElement weather = new XElement("weather", new XAttribute("module_id", "0"));
            XElement reply = new XElement("xml_api_reply", new XAttribute("version", "1"), weather);
            if (place == null)
            {
                weather.Add(new XElement("problem_cause", new XAttribute("data", "")));
                return reply;
            }

            DateTime now = DateTime.Now;
            string condition = place[(int)Field.Condition];
            string icon = "/ig/images/weather/" + condition.ToLowerInvariant().Replace(' ', '_') + ".gif";
            double tempF = double.Parse(place[(int)Field.TempF], CultureInfo.InvariantCulture);
            weather.Add(new XElement("forecast_information",
                Data("city", place[(int)Field.City]),
                Data("postal_code", place[(int)Field.PostalCode]),
                Data("latitude_e6", place[(int)Field.Latitude]),
                Data("longitude_e6", place[(int)Field.Longitude]),
                Data("forecast_date", now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)),
                Data("current_date_time", now.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss +0000", CultureInfo.InvariantCulture)),
                Data("unit_system", "US")));
            weather.Add(new XElement("current_conditions",
                Data("condition", condition),
                Data("temp_f", place[(int)Field.TempF]),
                Data("temp_c", Math.Round((tempF - 32) * 5 / 9).ToString(CultureInfo.InvariantCulture)),
                Data("humidity", place[(int)Field.Humidity]),
                Data("icon", icon),
                Data("wind_condition", place[(int)Field.Wind])));
            for (int day = 0; day < 4; day++)
            {
                string[] lowHigh = place[(int)Field.Today + day].Split('/');
                weather.Add(new XElement("forecast_conditions",
                    Data("day_of_week", now.AddDays(day).ToString("ddd", CultureInfo.InvariantCulture)),
                    Data("low", lowHigh[0]),
                    Data("high", lowHigh[1]),
                    Data("icon", icon),
                    Data("condition", condition)));
            }
            return reply;
        }

        private static XElement Data(string name, string value)
        {
            return new XElement(name, new XAttribute("data", value));
        }
    }
}
