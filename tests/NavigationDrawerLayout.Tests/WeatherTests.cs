/*
 * Walks the weather screen through its permission, location and network cases in one sequence.
 * Each part relies on the permissions, location and network state the previous part left.
 */
using System.Globalization;
using Xunit;

namespace NavigationDrawerLayout.Tests
{
    public class WeatherTests : DeviceTest
    {
        [Fact]
        public void WeatherAsksForPermissionThenShowsTheReportNearTheDevice()
        {
            LoginAs("9800000002", "ramesh123");
            Assert.Contains("permission dialog: allow READ_EXTERNAL_STORAGE, WRITE_EXTERNAL_STORAGE, ACCESS_FINE_LOCATION?", Run("menu menu_weather"));
            var screen = Run("deny");
            // Denying leaves the user on the main screen with a Not Granted toast.
            Assert.Contains("toast: Not Granted", screen);
            Assert.StartsWith("screen: MainActivity", screen);
            Device.Grant(Android.Manifest.Permission.ReadExternalStorage, Android.Manifest.Permission.WriteExternalStorage); // storage allowed, location not
            // While location is still missing, both the drawer item and the historical tile bring
            // the prompt back, and granting it shows Granted.
            Assert.Contains("permission dialog", Run("menu menu_weather"));
            Run("deny");
            Assert.Contains("permission dialog", Run("tap lin_Historical"));
            Assert.Contains("toast: Granted", Run("grant"));

            screen = Run("tap lin_Historical");
            Assert.StartsWith("screen: WeatherReportActivity", screen);
            // With all permissions but no location set, the report screen shows the no-location
            // alert.
            Assert.Contains("No Location Available. Please turn on your location and try again!", screen);
            Run("button OK");
            Run("back");

            // Once a location is set, the report shows the city and readings for that place.
            Run("location 22.88 88.40");
            screen = Run("menu menu_weather");
            Assert.Contains("txtCity TextView \"Chinsurah\"", screen);
            Assert.Contains("txtCelsius TextView \"26.1 °C\"", screen);
            Assert.Contains("txtDescription TextView \"Wind : 3.1 m/s, 170°", screen);
            Assert.Contains("Clouds : 45 %\"", screen);
            Run("back");
            Run("network off");
            Assert.Contains("Error occured.Please try again later!", Run("menu menu_weather")); // not the last place's weather
            Run("button OK");
            Run("network on");

            Run("back");
            Run("location 27.18 78.01");
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE"); // a phone whose numbers have a decimal comma
            // The culture is reset in the finally block so other tests keep the default, while
            // this call must still resolve the city when numbers format with a decimal comma.
            try { Assert.Contains("txtCity TextView \"Agra\"", Run("menu menu_weather")); }
            finally { CultureInfo.DefaultThreadCurrentCulture = null; }
        }
    }
}
