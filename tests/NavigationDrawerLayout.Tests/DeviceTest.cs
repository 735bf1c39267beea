using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using Android.Support.V4.View;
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

        // A state's districts, then the district service fails on the next state: the district spinner keeps SELECT alone.
        protected void AssertAFailedDistrictLoadLeavesOnlySelect(string states, string districts)
        {
            Run($"select {states} 1");
            Server.Store.Change(s => s.Districts = null);
            Assert.Contains($"{districts} Spinner \"SELECT\" (1 items)", Run($"select {states} 2"));
        }

        // The screens left by back, each with its banner pager.
        readonly List<(Activity Screen, ViewPager Banners)> left = new List<(Activity, ViewPager)>();

        // Back from the screen shown: the screen left is finished, not kept under the next one.
        protected string Leave(string screen)
        {
            var pager = Regex.Match(screen, @"^\s*(\S+) ViewPager page", RegexOptions.Multiline).Groups[1].Value;
            left.Add((Device.Activity, Device.View<ViewPager>(pager)));
            var next = Run("back");
            Assert.True(left[^1].Screen.IsFinishing, left[^1].Screen.GetType().Name + " stays on the back stack");
            return next;
        }

        // The banner carousels of the screens left have stopped: their pagers stay on their page past a turn.
        protected void AssertLeftBannersStopped()
        {
            var pages = left.Select(l => l.Banners.CurrentItem).ToList();
            Thread.Sleep(4500);
            Assert.Equal<int>(pages, left.Select(l => l.Banners.CurrentItem));
        }
    }
}
