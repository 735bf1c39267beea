using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using StandIn.Server;
using Xunit;

namespace NavigationDrawerLayout.Tests
{
    public class LoadingAndPushTests : DeviceTest
    {
        /// <summary>
        /// Taken once when the class loads. On 15 Mar 2025 this gives Month=2 and Year=2025, which
        /// is what the GetRate=1 request must name.
        /// </summary>
        static readonly DateTime LastMonth = DateTime.Today.AddMonths(-1);
        static Store S => Server.Store;

        /// <summary>
        /// Cells are joined the way the screen prints table rows, e.g. Row("Agra", 500) gives "Agra
        /// | 500".
        /// </summary>
        static string Row(params object[] cells) => string.Join(" | ", cells);
        /// <summary>
        /// Invariant culture keeps the month name in English on any test machine, e.g. 05/Nov/2026.
        /// </summary>
        static string Day(DateTime d) => d.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture);
        static string Unit(int id) => Row(S.UnitById(id).UnitName, S.DistrictById(S.UnitById(id).DistrictId).DistrictName);

        /// <summary>
        /// Both ends of the range are included, and a rate counts for the block its unit belongs
        /// to. "0.##" drops trailing zeros, so 1140 prints as "1140" and 1180.5 as "1180.5".
        /// </summary>
        static string[] TrendRows(int blockId, DateTime from, DateTime to) => S.MarketRates
            .Where(r => S.UnitById(r.UnitId).BlockId == blockId && r.Date >= from && r.Date <= to)
            .Select(r => Row(Day(r.Date), S.UnitById(r.UnitId).UnitName, r.HighRate.ToString("0.##"), r.LowRate.ToString("0.##"))).ToArray();

        /// <summary>
        /// The last cell is the net figure, e.g. 500 loaded and 320 unloaded gives "District | 500
        /// | 320 | 180".
        /// </summary>
        static string[] MonthRows(string state, int month, int year) => S.MonthlyLoading
            .Where(m => m.State == state && m.Month == month && m.Year == year)
            .Select(m => Row(m.District, m.Loading, m.Unloading, m.Loading - m.Unloading)).ToArray();

        /// <summary>
        /// The capacity form adds percent filled to one decimal, e.g. 450 of 1200 gives "37.5". The
        /// division is in double, so a zero capacity prints Infinity or NaN instead of throwing.
        /// </summary>
        static string[] YearRows(int year, bool capacity) => S.UnitYears.Where(y => y.Year == year)
            .Select(y => capacity ? Row(Unit(y.UnitId), y.Capacity, y.Loading, (100.0 * y.Loading / y.Capacity).ToString("0.0", CultureInfo.InvariantCulture))
                : Row(Unit(y.UnitId), y.Loading, y.Unloading, y.Loading - y.Unloading)).ToArray();

        static void AssertRows(string screen, string[] rows, bool shown = true)
        {
            // An empty row set would let both checks pass without testing anything, most of all
            // the "not shown" one.
            Assert.NotEmpty(rows);
            foreach (var row in rows)
                if (shown) Assert.Contains(row, screen); else Assert.DoesNotContain(row, screen);
        }

        /// <summary>
        /// Banners must start on page 1 and count every banner in the store.
        /// </summary>
        static void AssertBanners(string screen, string pager) =>
            Assert.Contains($"{pager} ViewPager page 1 of {S.Banners.Count}", screen);

        string Login() => LoginAs("9800000002", "ramesh123");

        // A later start of the app: BaseActivity checks the user and sets the push handlers (login had set its own).
        void LoginAndStartAgain()
        {
            Login();
            Assert.StartsWith("screen: MainActivity", Run("relaunch"));
        }

        /// <summary>
        /// Dialogs on the market trend screen use "Ok", so callers there pass it in place of the
        /// default.
        /// </summary>
        void Alert(string command, string message, string button = "OK")
        {
            Assert.Contains(message, Run(command));
            Assert.DoesNotContain("error:", Run("button " + button));
        }

        // Month/year screens: GetRate=1 loads last month at once; back shows the form; the search checks month, then year.
        // Each screen left is finished and its banners stop.
        void MonthScreen(string activity, string state, string page)
        {
            Login();
            var screen = Run($"start {activity} GetRate=1");
            Assert.Contains($"{page}?Month={LastMonth.Month}&Year={LastMonth.Year}&selectlanguage=en", screen);
            AssertRows(screen, MonthRows(state, LastMonth.Month, LastMonth.Year));
            AssertBanners(screen, "view_pager");
            screen = Leave(screen);
            Assert.StartsWith("screen: " + activity, screen);
            Assert.Contains("spnMonth Spinner \"Select\"", screen);
            Alert("tap search", "Please Select Month");
            // Month index 4 and year index 13 must mean April 2024, as the rows checked below
            // expect.
            Run("select spnMonth 4");
            Alert("tap search", "Please Select Year");
            Run("select spnYear 13");
            screen = Run("tap search");
            AssertRows(screen, MonthRows(state, 4, 2024));
            // Last month's rows must be gone, so the search replaced the list instead of adding to
            // it.
            AssertRows(screen, MonthRows(state, LastMonth.Month, LastMonth.Year), false);
            screen = Leave(screen);
            Assert.Contains("spnMonth", screen);
            Assert.StartsWith("screen: MainActivity", Leave(screen));
            AssertLeftBannersStopped();
        }

        // Year screens: GetRate=1 loads this season's year at once; the search checks the year.
        void YearScreen(string activity, bool capacity)
        {
            Login();
            var screen = Run($"start {activity}");
            // Without GetRate=1 nothing loads until a year is searched.
            Assert.Contains("WebView1 WebView (blank)", screen);
            AssertBanners(screen, "view_pager");
            Alert("tap search", "Please Select Year");
            // Year index 12 must mean 2023.
            Run("select spnYear 12");
            screen = Run("tap search");
            AssertRows(screen, YearRows(2023, capacity));
            AssertRows(screen, YearRows(2024, capacity), false);
            screen = Leave(screen);
            Assert.Contains("spnYear Spinner \"Select\"", screen);
            Assert.StartsWith("screen: MainActivity", Leave(screen));
            screen = Run($"start {activity} GetRate=1");
            AssertRows(screen, YearRows(LastMonth.Year, capacity));
            AssertLeftBannersStopped();
        }

        [Fact]
        public void MarketTrendLoadsTheLastWeekAtOnceAndTheRangeChosen()
        {
            Login();
            var screen = Run("start MarketTrendActivity GetRate=1");
            // The last week is today and the six days before it, seven days in all.
            AssertRows(screen, TrendRows(1, DateTime.Today.AddDays(-6), DateTime.Today));
            AssertBanners(screen, "pager");
            screen = Leave(screen);
            Assert.Contains("spnBlock Spinner \"SELECT\"", screen);
            Run("select spnBlock 2");
            // Range type 1 sends DateRange=3 and covers today and the two days before it. Rows
            // from three days back or older must not show.
            Run("select spndateRangeType 1");
            screen = Run("tap btn_search");
            Assert.Contains("GetMarketRateTrendByDateRange?BlockId=2&DateRange=3", screen);
            AssertRows(screen, TrendRows(2, DateTime.Today.AddDays(-2), DateTime.Today));
            AssertRows(screen, TrendRows(2, DateTime.MinValue, DateTime.Today.AddDays(-3)), false);
            screen = Leave(screen);
            Assert.Contains("btn_search", screen);
            Assert.StartsWith("screen: MainActivity", Leave(screen));
            AssertLeftBannersStopped();
        }

        [Fact]
        public void MarketTrendChecksTheRangeTypeTheDatesAndTheBlock()
        {
            // The form checks run without a login.
            Device.Launch();
            Run("start MarketTrendActivity");
            Alert("tap btn_search", "Please Select Date Range Type", "Ok");
            Run("select spndateRangeType 1");
            Alert("tap btn_search", "Please Select Block", "Ok");
            // Range type 4 shows the from and to date fields.
            var screen = Run("select spndateRangeType 4");
            Assert.Contains("lindateforDetailRate", screen);
            Alert("tap btn_search", "Please Select From Date", "Ok");
            var from = DateTime.Today.AddDays(-3);
            Run("tap txtfromdate");
            Run("date " + from.ToString("yyyy-MM-dd"));
            Alert("tap btn_search", "Please Select To Date", "Ok");
            Run("tap txttodate");
            // A span of 20 days is rejected. Here the range runs from today-3 to today+17.
            Run("date " + from.AddDays(20).ToString("yyyy-MM-dd"));
            Alert("tap btn_search", "Please Select a Date Range of Less Than 20 Days", "Ok");
            Run("tap txttodate");
            Run("date " + DateTime.Today.ToString("yyyy-MM-dd"));
            // Once the dates pass, the block is checked last.
            Alert("tap btn_search", "Please Select Block", "Ok");
            Run("select spnBlock 1");
            screen = Run("tap btn_search");
            // The dates go to the server as MM/dd/yyyy.
            Assert.Contains($"GetMarketRateTrend?BlockId=1&FromDate={from:MM/dd/yyyy}&ToDate={DateTime.Today:MM/dd/yyyy}", screen);
            AssertRows(screen, TrendRows(1, from, DateTime.Today));
            AssertRows(screen, TrendRows(1, DateTime.MinValue, from.AddDays(-1)), false);
        }

        [Fact]
        public void CapacityLoadingShowsTheYearChosen() => YearScreen("CapacityLoadingUnitWiseActivity", true);

        [Fact]
        public void GujaratLoadingShowsTheMonthChosen() =>
            MonthScreen("GujratLoadingUnloadingActivity", "Gujarat", "GetGujratLoadingUnloadingByMonth");

        [Fact]
        public void LoadingShowsTheMonthChosen() =>
            MonthScreen("LoadingUnloadingActivity", "West Bengal", "GetLoadingUnloadingByMonth");

        [Fact]
        public void UnitWiseLoadingShowsTheYearChosen() => YearScreen("LoadingUnLoadingUnitWiseActivity", false);

        [Fact]
        public void CircularsShowNewestFirstAndTheBannersTurnRound()
        {
            Login();
            var screen = Run("start CircularActivity");
            var rows = S.Circulars.OrderByDescending(c => c.Date).Select(c => Row(Day(c.Date), c.Title, c.Body)).ToList();
            // The first three circulars must appear newest first, so the store needs at least
            // three.
            Assert.True(screen.IndexOf(rows[0]) < screen.IndexOf(rows[1]) && screen.IndexOf(rows[1]) < screen.IndexOf(rows[2]));
            AssertBanners(screen, "view_pager");
            // Four seconds per banner plus 1.5 s covers one full turn. With 3 banners that is 13.5
            // s, and the pager should be back on page 1.
            Thread.Sleep(4000 * S.Banners.Count + 1500);
            screen = Run("");
            AssertBanners(screen, "view_pager");
            Assert.StartsWith("screen: MainActivity", Leave(screen));
            AssertLeftBannersStopped();
        }

        [Fact]
        public void PushRingsOpensTodaysRateAndANonSubscriberStartsAtHome()
        {
            LoginAndStartAgain();
            // With the app open, a push plays the notification sound. Opening the push stops the
            // sound.
            var screen = Run("push NotificationType=Loading body=Loading");
            Assert.StartsWith("screen: SingleNotificationActivity", screen);
            Assert.Contains("> sound: playing content://settings/system/notification_sound", screen);
            Assert.Contains("> notification: Loading", screen);
            screen = Run("open-push");
            Assert.StartsWith("screen: SingleNotificationActivity", screen);
            Assert.Contains("> sound: stopped", screen);
            Assert.StartsWith("screen: MainActivity", Run("relaunch"));
        }

        [Fact]
        public void OnTheNextStartASubscriberOpensTheScreenThePushNames()
        {
            LoginAndStartAgain();
            // For a subscriber, the last push type picks the screen the next start opens.
            MarkSubscriber("9800000002");
            foreach (var (type, activity, page) in new[] { ("Today", "SingleNotificationActivity", "GetHTMLMessageToday"),
                ("UPToday", "UpTodayRateActivity", "GetUpPotatoRate"), ("Circular", "CircularActivity", "Home/Circular"),
                ("Loading", "LoadingUnloadingActivity", "GetLoadingUnloadingByMonth"), ("UnitWiseLoading", "LoadingUnLoadingUnitWiseActivity", "GetUnitLoadingUnloadingByYear"),
                ("UnitMarket", "UnitMarketRateActivity", "GetUnitWiseMarketRate"), ("Market", "MainActivity", "homeFrameLayout"), ("Weather", "MainActivity", "homeFrameLayout") })
            {
                Run("push NotificationType=" + type);
                var screen = Run("relaunch");
                Assert.StartsWith("screen: " + activity, screen);
                Assert.Contains(page, screen);
            }
            // With PortalMemberAmt at 534, a Market push opens the all-India rate screen instead
            // of home.
            S.Change(s => s.UserByLogin("9800000002").PortalMemberAmt = 534);
            Run("push NotificationType=Market");
            var market = Run("relaunch");
            Assert.StartsWith("screen: AllIndiaMarketRateActivity", market);
            Assert.Contains("GetAIndiaMarketRate", market);
        }
    }
}
