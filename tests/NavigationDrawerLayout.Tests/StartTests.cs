/*
 * Covers the first launch, checking that language selection comes before login, and the no-network
 * alert on start, using the screen dumps and the Language preferences.
 */
using Xunit;

namespace NavigationDrawerLayout.Tests
{
    public class StartTests : DeviceTest
    {
        [Fact]
        public void FirstStartAsksForTheLanguageThenOpensLogin()
        {
            Assert.StartsWith("screen: SelectLanguageActivity", Device.Launch());
            Assert.Contains("Please Select Any Language", Run("tap btnugandalanguageOk"));
            Run("button OK");
            // Tapping a language highlights its row and ticks its box. OK then saves the language
            // code and the alert value read back below.
            var screen = Run("tap lin_Hindi");
            Assert.Contains("lin_Hindi LinearLayout (light green)", screen);
            Assert.Contains("chkHND CheckBox [x]", screen);
            screen = Run("tap btnugandalanguageOk");
            Assert.StartsWith("screen: LoginActivity2", screen);
            Assert.Contains("btnLogin Button", screen);
            Assert.Contains("text_loginotp", screen);
            Assert.Contains("text_sighup", screen);
            var language = Device.Preferences("Language");
            Assert.Equal("hi", language.GetString("LanguageCodevalue", null));
            Assert.Equal("2", language.GetString("MesAleart", null));
        }

        [Fact]
        public void StartWithoutNetworkShowsTheNoInternetAlertAndOkClosesTheApp()
        {
            Device.Launch();
            // The network goes off after a first launch so that the relaunch meets it. OK on the
            // alert closes the app rather than retrying.
            Run("network off");
            var screen = Run("relaunch");
            Assert.Contains(NavigationDrawerLayout.Helpers.Constants.strNoInternet, screen);
            Assert.Contains("screen: (app closed)", Run("button OK"));
        }
    }
}
