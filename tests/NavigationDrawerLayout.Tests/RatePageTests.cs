/*
 * Opens each rate page directly by activity name, as a fresh install that has picked a language,
 * and checks the rows shown for today and for a date a set number of days back. Open launches the
 * app, chooses the language, starts the activity with extras and checks the banner pager. Search
 * first confirms that searching without a date raises the alert, then picks the date and searches
 * again. Expected dates come from Shown, so they track the current day. The last test walks back
 * navigation from every page.
 */
using System;
using System.Globalization;
using Xunit;

namespace NavigationDrawerLayout.Tests
{
    public class RatePageTests : DeviceTest
    {
        /// <summary>
        /// Formats a day relative to today the way the pages show it; for example daysAgo 3 on the
        /// 10th of a month gives 07 with that month's short name. The invariant culture keeps month
        /// names in English whatever the test machine's culture is.
        /// </summary>
        static string Shown(int daysAgo) => "Date: " + DateTime.Today.AddDays(-daysAgo).ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture);

        // A fresh install in English (or the language tapped), then the screen as `am start` opens it.
        string Open(string activity, string extras = " GetRate=1", string language = "lin_English")
        {
            // The language is tapped and confirmed before the activity starts, so the page loads
            // in that language.
            Device.Launch();
            Run("tap " + language);
            Run("tap btnugandalanguageOk");
            // Tests whose pages should show today's rates at once keep the GetRate=1 default; the
            // others pass an empty string.
            var screen = Run("start " + activity + extras);
            Assert.Contains($"ViewPager page 1 of {Server.Store.Banners.Count}", screen);
            Assert.Contains(Server.Store.Banners[0].BannerImageUrl, screen);
            return screen;
        }

        // Search with no date (the alert), then with the date picked daysAgo.
        string Search(string dateView, string button, int daysAgo)
        {
            Assert.Contains("Please Enter a Date", Run("tap " + button));
            Run("button OK");
            Run("tap " + dateView);
            // The picker command takes yyyy-MM-dd, unlike the dd/MMM/yyyy the page displays.
            Run("date " + DateTime.Today.AddDays(-daysAgo).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            return Run("tap " + button);
        }

        [Fact]
        public void TodaysRateShowsTodaysWestBengalRatesAndMessage()
        {
            var screen = Open("SingleNotificationActivity", "");
            // The message request must carry this device's player id.
            Assert.Contains("GetHTMLMessageToday?deviceId=" + Device.PlayerId + "&", screen);
            Assert.Contains(Shown(0), screen);
            Assert.Contains("Rates firm across Hooghly; steady demand from Odisha.", screen);
            Assert.Contains("Bankura | Vishnupur Cold Storage | 1260 | 1203", screen);
        }

        [Fact]
        public void PreviousRateShowsTheDatePicked()
        {
            Assert.Contains("id_fromDate TextView \"Enter Date\"", Open("PreviousRateActivity", ""));
            var screen = Search("id_fromDate", "btn_search", 3);
            Assert.Contains(Shown(3), screen);
            Assert.Contains("Trading thin in Medinipur; rates unchanged.", screen);
            Assert.Contains("Paschim Medinipur | Garhbeta Cold Storage | 1345 | 1288", screen);
            Run("tap id_fromDate");
            Run("date 2020-01-01");
            // A date with no stored rates yields No Data Found.
            Assert.Contains("No Data Found", Run("tap btn_search"));
        }

        [Fact]
        public void UpMarketRateShowsTodayAtOnceAndTheDatePicked()
        {
            var screen = Open("UPMarketRateActivity");
            Assert.Contains(Shown(0) + ", Potato Type: All", screen);
            Assert.Contains("Chipsona | Agra | 814 | 850", screen);
            Assert.Contains("Pukhraj | Kannauj | 914 | 950", screen);
            // Starting again without GetRate gives the empty form that Search expects, with its
            // no-date alert.
            Run("start UPMarketRateActivity");
            screen = Search("fromDate", "search", 2);
            Assert.Contains(Shown(2), screen);
            Assert.Contains("Kufri Bahar (3797) | Farrukhabad | 890 | 926", screen);
        }

        [Fact]
        public void UpPreviousRateShowsThePotatoTypeChosenOnEachSearch()
        {
            Assert.Contains("spnPotatotype Spinner \"SELECT\" (4 items)", Open("UpPreviousRateActivity", ""));
            // Potato type index 2 filters the results to one variety, and the choice carries over
            // to the next search.
            Run("select spnPotatotype 2");
            var screen = Search("fromDate", "search", 1);
            Assert.Contains(Shown(1) + ", Potato Type: Kufri Bahar (3797)", screen);
            Assert.Contains("Farrukhabad | 877 | 913", screen);
            Assert.DoesNotContain("Agra", screen);
            Run("tap fromDate");
            Run("date " + DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            screen = Run("tap search");
            Assert.Contains(Shown(2) + ", Potato Type: Kufri Bahar (3797)", screen);
            Assert.Contains("Farrukhabad | 890 | 926", screen);
        }

        [Fact]
        public void UpTodaysRateShowsTodaysUpRatesAtOnce()
        {
            var screen = Open("UpTodayRateActivity", "");
            Assert.Contains("U.P. Today's Rate", screen);
            Assert.Contains(Shown(0) + ", Potato Type: All", screen);
            Assert.Contains("Kufri Bahar (3797) | Farrukhabad | 864 | 900", screen);
        }

        [Fact]
        public void UnitMarketRateShowsTodayAtOnceAndTheDatePicked()
        {
            var screen = Open("UnitMarketRateActivity");
            Assert.Contains(Shown(0), screen);
            Assert.Contains("Bankura | Vishnupur Cold Storage | 1260 | 1203 | 2400", screen);
            // Back from a shown page returns to an empty search form rather than leaving the
            // screen.
            Assert.Contains("fromDate TextView \"Enter Date\"", Run("back"));
            screen = Search("fromDate", "search", 4);
            Assert.Contains(Shown(4), screen);
            Assert.Contains("Hooghly | Arambagh Cold Storage | 1200 | 1143 | 2128", screen);
        }

        [Fact]
        public void NewPotatoRateShowsTodayAtOnceAndTheDatePicked()
        {
            var screen = Open("NewPotatoUnitMarketRateActivity");
            Assert.Contains(Shown(0), screen);
            Assert.Contains("Hooghly | Arambagh Cold Storage | 730 | 687", screen);
            Run("start NewPotatoUnitMarketRateActivity");
            screen = Search("fromDate", "search", 2);
            Assert.Contains(Shown(2), screen);
            Assert.Contains("Bankura | Vishnupur Cold Storage | 842 | 799", screen);
        }

        [Fact]
        public void BondPriceShowsTodayAtOnceAndTheDatePickedInTheLanguageChosen()
        {
            // With Bangla chosen the page title appears in Bangla.
            var screen = Open("UnitWiseBondPriceActivity", language: "lin_Bangla");
            Assert.Contains("ইউনিট ভিত্তিক বন্ডের দর", screen);
            Assert.Contains("Bankura | Vishnupur Cold Storage | 201 | 180", screen);
            Run("start UnitWiseBondPriceActivity");
            screen = Search("fromDate", "search", 3);
            Assert.Contains(Shown(3), screen);
            Assert.Contains("Hooghly | Tarakeswar Cold Storage | 197 | 176", screen);
        }

        [Fact]
        public void AllIndiaRateShowsTodayAtOnceAndTheDatePickedOnlyOnline()
        {
            var screen = Open("AllIndiaMarketRateActivity");
            Assert.Contains(Shown(0), screen);
            Assert.Contains("Punjab | Jalandhar | 1652 | 1740", screen);
            Run("start AllIndiaMarketRateActivity");
            // Searching while offline shows the no-internet message instead of results.
            Run("network off");
            Assert.Contains(Helpers.Constants.strNoInternet, Run("tap btnSearchAttendance"));
            Run("button OK");
            Run("network on");
            screen = Search("tvfromDate", "btnSearchAttendance", 1);
            Assert.Contains(Shown(1), screen);
            Assert.Contains("Gujarat | Deesa | 1609 | 1697", screen);
        }

        // Back: the search pages go to a fresh search form once a page is shown, else Home; the others Home or back.
        // Each screen left is finished and its banners stop.
        [Fact]
        public void BackGoesWhereEachScreenSays()
        {
            LoginAs("9800000002", "ramesh123");
            foreach (var screen in new[] { "SingleNotificationActivity", "PreviousRateActivity", "UpTodayRateActivity" })
            {
                // These three pages go straight back to a MainActivity screen.
                Assert.StartsWith("screen: MainActivity", Leave(Run("start " + screen)));
                Run("deny");
            }
            foreach (var (screen, dateView) in new[] { ("UPMarketRateActivity", "fromDate"), ("UnitMarketRateActivity", "fromDate"),
                ("NewPotatoUnitMarketRateActivity", "fromDate"), ("UnitWiseBondPriceActivity", "fromDate"), ("AllIndiaMarketRateActivity", "tvfromDate") })
            {
                // With GetRate=1 the page shows results, so leaving it first gives its fresh
                // search form, and leaving that form gives a MainActivity screen.
                var form = Leave(Run($"start {screen} GetRate=1"));
                Assert.StartsWith("screen: " + screen, form);
                Assert.Contains(dateView + " TextView \"Enter Date\"", form);
                Assert.StartsWith("screen: MainActivity", Leave(form));
                Run("deny");
            }
            Assert.StartsWith("screen: MainActivity", Leave(Run("start UpPreviousRateActivity")));
            AssertLeftBannersStopped();
        }
    }
}
