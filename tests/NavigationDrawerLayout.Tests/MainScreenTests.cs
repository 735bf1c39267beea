/*
 * Drives the signed-in home screen through text commands given to Run and checks the screen text
 * each command returns. The tests cover drawer items and home tiles opening their screens, back
 * navigation, the share, market and video links with and without those apps, the language choice
 * and its reminder, the COVID totals, banners, the update dialog and the admin-only rate card.
 * Each test begins with Home, which logs in through LoginAs with grant set. Most checks are
 * substring or prefix matches against the returned text, the activity Title, the device log,
 * preferences or Server.Store. Expected totals and banner fields are computed from Server.Store,
 * so they follow whatever that store holds.
 */
using System.Linq;
using System.Threading;
using Xunit;

namespace NavigationDrawerLayout.Tests
{
    public class MainScreenTests : DeviceTest
    {
        /// <summary>
        /// Log line expected when a rate-us or update link hands off to the market app; the drawer,
        /// home-tile and update-button tests all check this one target.
        /// </summary>
        const string PlayStore = "Play Store opens market://details?id=com.companyname.PotatoNotificationApp2";
        const string Videos = "YouTube opens https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID/videos";

        /// <summary>
        /// The defaults sign in the seeded non-admin account, and AdminSeesTheMarketRateCard passes
        /// the admin number instead. It returns the screen text from LoginAs, which several tests
        /// assert on directly.
        /// </summary>
        string Home(string number = "9800000002", string password = "ramesh123") => LoginAs(number, password, grant: true);

        /// <summary>
        /// Builds text such as MainActivity "Home" from the current activity's type name and title.
        /// With no activity both ?. parts give null, which concatenation turns into empty text, so
        /// the result is a space and two quotes and assertions fail rather than throw.
        /// </summary>
        string Title => Device.Activity?.GetType().Name + " \"" + Device.Activity?.Title + "\"";

        [Fact]
        public void DrawerItemsOpenTheirScreensAndBackReturnsHome()
        {
            Home();
            Assert.Contains("We are India's largest potato market rate", Run("menu menu_about"));
            Assert.Equal("MainActivity \"About Us\"", Title);
            // Each pair is a drawer item and the title prefix its screen must show; StartsWith
            // lets screens that put extra text after that prefix still match.
            foreach (var (item, screen) in new[] { ("menu_complaint", "MainActivity \"Complaint\""), ("menu_payment", "MainActivity \"Online Payment\""),
                ("menu_yearly_rates", "MainActivity \"Payment Details\""), ("menu_profile", "MyProfileActivity"),
                ("menu_sales_head_officer", "ContactPageActivity"), ("menu_business", "BusinessListActivity") })
            {
                Run("menu " + item);
                Assert.StartsWith(screen, Title);
                // Some items open a dialog over their screen, and it is dismissed first so the
                // following back acts on the screen itself.
                if (Device.Dialogs.Any())
                    Run("button OK");
                Run("back");
                // Back from every item must land on Home, not on the previously visited item.
                Assert.Equal("MainActivity \"Home\"", Title);
            }
            // Home picked from the drawer while another drawer screen is showing must also return
            // to Home; back from Home then closes the app.
            Run("menu menu_about");
            Run("menu menu_home");
            Assert.Equal("MainActivity \"Home\"", Title);
            Assert.Contains("screen: (app closed)", Run("back"));
        }

        [Fact]
        public void DrawerSharesOpensStoreAndVideosAndSaysSubscriptionInfoIsComingSoon()
        {
            Home();
            var screen = Run("menu menu_invite_friend");
            Assert.Contains("share sheet: text/plain TEXT=Welcome to our India Potato- Daily Market Rate App.", screen);
            Assert.Contains("https://play.google.com/store/apps/details?id=com.companyname.PotatoNotificationApp2", screen);
            Assert.Contains(PlayStore, Run("menu menu_rate_us"));
            Assert.Contains(Videos, Run("menu menu_video_presentation"));
            Assert.Contains("This Feature is Coming Soon............", Run("menu menu_subscription_info"));
        }

        [Fact]
        public void WithoutPlayStoreOrYouTubeTheLinksShowTheirAlerts()
        {
            Home();
            // With both apps removed, both entry points for each link (drawer item and home tile)
            // must show the not-found alert.
            Device.RemoveApp("market");
            Device.RemoveApp("youtube");
            foreach (var command in new[] { "menu menu_rate_us", "tap lin_reviewapp" })
            {
                Assert.Contains("unable to find market app!", Run(command));
                // Dismisses the alert so the next command acts on the screen beneath it.
                Run("button OK");
            }
            foreach (var command in new[] { "menu menu_video_presentation", "tap lin_videos" })
            {
                Assert.Contains("unable to find videos!", Run(command));
                Run("button OK");
            }
            // No handoff line may reach the device log, which shows the alerts replaced the
            // launches instead of following them.
            Assert.DoesNotContain(Device.Log, l => l.StartsWith("Play Store") || l.StartsWith("YouTube"));
        }

        [Fact]
        public void LanguageChosenFromTheDrawerIsStored()
        {
            Home();
            Assert.StartsWith("screen: SelectLanguageActivity", Run("menu menu_markettingtype"));
            Run("tap lin_Bangla");
            Assert.StartsWith("screen: MainActivity \"Home\"", Run("tap btnugandalanguageOk"));
            // The Bangla tile plus OK must store the code bng under LanguageCodevalue in the
            // Language preferences.
            Assert.Equal("bng", Device.Preferences("Language").GetString("LanguageCodevalue", null));
        }

        [Fact]
        public void HomeAsksForTheLanguageUntilNoThanks()
        {
            Home();
            var language = Device.Preferences("Language");
            language.Edit().PutString("MesAleart", "1").Commit(); // as on an install whose language was never chosen

            // With MesAleart at 1 a relaunch shows the language prompt, and its OK leads to
            // language selection.
            Assert.Contains("Go to Select Language Page And Select Your Language ...", Run("relaunch"));
            Assert.StartsWith("screen: SelectLanguageActivity", Run("button OK"));
            Run("relaunch");
            // No Thanks moves MesAleart to 2, after which a relaunch no longer shows the prompt.
            Run("button No Thanks");
            Assert.Equal("2", language.GetString("MesAleart", null));
            Assert.DoesNotContain("Select Language Message", Run("relaunch"));
        }

        [Fact]
        public void HomeShowsTheAllIndiaCovidFiguresAndLinksToCovid19India()
        {
            var screen = Home();
            // Sums one string field over every CovidState, parsing each value as long, so the
            // expected figures are all-India totals; for example confirmed values 10 and 5 give
            // 15. A non-numeric value throws FormatException and fails the test.
            long Sum(System.Func<StandIn.Server.CovidState, string> f) => Server.Store.CovidStates.Sum(s => long.Parse(f(s)));
            Assert.Contains("txtnew TextView \"" + Sum(s => s.confirmed) + "\"", screen);
            Assert.Contains("txtactive TextView \"" + Sum(s => s.active) + "\"", screen);
            Assert.Contains("txtreverd TextView \"" + Sum(s => s.recovered) + "\"", screen);
            Assert.Contains("txtdeceased TextView \"" + Sum(s => s.deaths) + "\"", screen);
            Assert.Contains("browser opens https://www.covid19india.org", Run("tap txtclick"));
        }

        [Fact]
        public void BannersShowTheirDealerAndTheCallRowDials()
        {
            var screen = Home();
            var first = Server.Store.Banners[0];
            // The top pager has one page per stored banner, while the second pager has a single
            // page.
            Assert.Contains("viewpager ViewPager page 1 of " + Server.Store.Banners.Count, screen);
            Assert.Contains("ImageView image " + first.BannerImageUrl, screen);
            Assert.Contains("viewpager2 ViewPager page 1 of 1", screen);
            // Tapping the top pager opens the dealer of banner 0, and that dealer's call row dials
            // the same number.
            screen = Run("tap viewpager");
            Assert.Contains("txtName TextView \"" + first.UserName + "\"", screen);
            Assert.Contains("txtMobileNumber TextView \"" + first.MobileNo + "\"", screen);
            Assert.Contains("dialer: tel:" + first.MobileNo, Run("tap lin_call"));
            Run("back");
            Assert.Contains("txtName TextView \"Delears 1\"", Run("tap viewpager2"));
        }

        [Fact]
        public void TopBannerAdvancesEveryFourSecondsAndWrapsAround()
        {
            Home();
            // After 5 s one 4 s tick has moved page 1 to 2. After a further 9 s (14 s in all,
            // ticks at 4, 8 and 12 s) it has passed page 3 and wrapped to 1. The odd waits keep
            // both checks clear of tick boundaries, and the count of 3 relies on the store's
            // seeded banners.
            Thread.Sleep(5000);
            Assert.Contains("viewpager ViewPager page 2 of 3", Device.Screen());
            Thread.Sleep(9000);
            Assert.Contains("viewpager ViewPager page 1 of 3", Device.Screen());
        }

        [Fact]
        public void UpdateDialogShowsOnlyWhenTheStoreHasANewerVersion()
        {
            Assert.DoesNotContain("txt_update_title", Home());
            // Raising the store's AppVersionCode to 2 makes the relaunch show the update dialog,
            // which the login before the change must not show.
            Server.Store.Change(s => s.AppVersionCode = 2);
            var screen = Run("relaunch");
            Assert.Contains("txt_update_title TextView \"New Version Available\"", screen);
            Assert.Contains(PlayStore, Run("tap btn_update"));
            // Without the market app, the update button falls back to the same alert as the
            // rate-us link.
            Device.RemoveApp("market");
            Assert.Contains("unable to find market app!", Run("tap btn_update"));
        }

        [Fact]
        public void AdminSeesTheMarketRateCard()
        {
            // The admin number sees the rate card; HomeTilesOpenToAll checks that the ordinary
            // account does not.
            Assert.Contains("card_mareketrate CardView", Home("9800000001", "admin123"));
        }

        [Fact]
        public void HomeTilesOpenToAll()
        {
            Assert.DoesNotContain("card_mareketrate", Home());
            Assert.Contains("share sheet: text/plain TEXT=Welcome to our India Potato", Run("tap lin_appshare"));
            Assert.Contains(PlayStore, Run("tap lin_reviewapp"));
            Assert.Contains(Videos, Run("tap lin_videos"));
            Assert.Contains("This Feature is Coming Soon............", Run("tap lin_SpecialEvent"));
            Run("button OK");
            Assert.Contains("We are India's largest potato market rate", Run("tap lin_AboutUs"));
            Run("back");
            var screen = Run("tap lin_Contact");
            // The contact screen combines a web view, the address from Server.Store.Contact, a
            // three-page pager, a social link and a dialling row.
            Assert.Contains("WebView1 WebView http://api.marketinfo.example/home/contactus", screen);
            Assert.Contains(Server.Store.Contact.Address, screen);
            Assert.Contains("view_pager ViewPager page 1 of 3", screen);
            Assert.Contains("txt_face TextView \"https://www.facebook.com/ExampleMarketPage\"", screen);
            Assert.Contains("dialer: tel:5550100100", Run("tap rel_telephone"));
            Run("back");
            Assert.StartsWith("screen: MyProfileActivity", Run("tap lin_MyProfile"));
            Run("back");
            // Payment Details opens a dialog that is dismissed before back, as in the drawer test.
            Run("tap lin_paymentdetails");
            Assert.Equal("MainActivity \"Payment Details\"", Title);
            Run("button OK");
            Run("back");
            Run("tap lin_online");
            Assert.Equal("MainActivity \"Online Payment\"", Title);
        }
    }
}
