// The start: starts the stand-in server in-process, points the app at it, runs the app on the stand-in device
// and reads the device's commands from standard input, printing the screen after each one.
using System;
using System.Linq;
using StandIn.Server;

namespace StandIn
{
    public static class Launcher
    {
        // Starts the server on a free loopback port and sets each setting that is not already set.
        public static StandInServer StartServer()
        {
            var server = StandInServer.Start();
            void Set(string name, string value)
            {
                if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable(name)))
                    Environment.SetEnvironmentVariable(name, value);
            }
            Set("API_BASE_URL", server.BaseUrl + "/api/apimain/");
            Set("COVID_BASE_URL", server.BaseUrl + "/");
            Set("STATE_DATA_URL", server.BaseUrl + "/state_data.json");
            Set("DEVICE_HOSTS", "*.example=" + server.BaseUrl + ";api.openweathermap.org=" + server.BaseUrl);
            return server;
        }

        public static Device NewDevice() => new Device(typeof(NavigationDrawerLayout.MainApplication).Assembly);
    }

    static class Program
    {
        static void Main()
        {
            using var server = Launcher.StartServer();
            using var device = Launcher.NewDevice();
            int logged = 0;
            string Show(string screen)
            {
                var log = server.Log;
                var lines = log.Skip(logged).Select(l => "server: " + l);
                logged = log.Count;
                return screen + string.Concat(lines.Select(l => l + Environment.NewLine));
            }
            Console.WriteLine("commands: " + Device.Usage);
            Console.WriteLine(Show(device.Launch()));
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                Console.WriteLine("$ " + line.Trim());
                Console.WriteLine(Show(device.Run(line)));
            }
        }
    }
}
