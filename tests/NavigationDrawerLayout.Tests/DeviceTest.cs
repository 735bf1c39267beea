using System;
using System.Linq;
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

        static DeviceTest() { } // the server and its settings come before the first device

        // Each test ends with its device gone and the server's store back as seeded.
        public void Dispose()
        {
            Device.Dispose();
            var seed = Store.Load();
            Server.Store.Change(s => typeof(Store).GetProperties().Where(p => p.CanWrite).ToList().ForEach(p => p.SetValue(s, p.GetValue(seed))));
        }

        protected string Run(string command) => Device.Run(command);

        // Billing is not rebuilt: only a test's own call into the server's store makes a user a subscriber.
        protected static void MarkSubscriber(string number) => Server.Store.Change(s => s.UserByLogin(number).IsYearlySMSSubscriber = true);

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
