using System;
using StandIn;
using StandIn.Server;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NavigationDrawerLayout.Tests
{
    // Each test is a fresh install on a new stand-in device; the stand-in server runs once for the whole run.
    public abstract class DeviceTest : IDisposable
    {
        protected static readonly StandInServer Server = Launcher.StartServer();
        protected readonly Device Device = Launcher.NewDevice();

        // Explicit, so that the server starts before the first test runs, not when a test first names it.
        static DeviceTest() { }

        public void Dispose() => Device.Dispose();

        protected string Run(string command) => Device.Run(command);

        // First start: the language screen, then the login screen.
        protected string StartToLogin()
        {
            Device.Launch();
            Run("tap lin_English");
            return Run("tap btnugandalanguageOk");
        }

        // Logs in with a password and answers MainActivity's permission request; returns the main screen.
        protected string LoginAs(string number, string password, bool grant = false)
        {
            StartToLogin();
            Run("type edittxtloginidforgetscreen " + number);
            Run("type editexttPassword " + password);
            Run("tap btnLogin");
            return Run(grant ? "grant" : "deny");
        }
    }
}
