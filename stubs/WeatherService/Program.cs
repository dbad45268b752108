// Starts the weather service's stand-in (see WeatherServer.cs) and runs until ended.
// Usage: WeatherService.exe [prefix], by default http://127.0.0.1:8089/
using System;
using System.IO;
using System.Threading;

namespace WeatherService
{
    static class Program
    {
        static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8089/";
            WeatherServer.Start(prefix, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "places.txt"));
            Console.WriteLine("Weather service stand-in listening on " + prefix);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
