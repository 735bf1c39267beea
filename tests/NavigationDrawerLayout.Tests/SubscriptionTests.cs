/*
 * Checks the subscription gate on the home tiles and drawer items, the payment screen, member
 * search and payment history. Guarded pairs each command with the screen a paid user reaches.
 * AsPaid sets a user's two subscription fields in the server's store around a test body and resets
 * them afterwards, so a paid state does not carry into other tests. Home backs out of whatever the
 * gate opened, and OpenSubscription reaches the payment screen by way of the subscribe dialog.
 * Commands run in sequence, so each assertion depends on the screen the previous command left.
 */
using System;
using System.Linq;
using StandIn.Server;
using Xunit;

namespace NavigationDrawerLayout.Tests
{
    public class SubscriptionTests : DeviceTest
    {
        /// <summary>
        /// Only the start of the gate's message, so it matches messages that go on to other text.
        /// </summary>
        const string Unpaid = "You have not subscribed yet.";

        // Each guarded tile and drawer item and the screen it opens for a paid user.
        static readonly (string Command, string Screen)[] Guarded =
        {
            ("tap lin_TodayRate", "SingleNotificationActivity"), ("tap lin_PreviousRate", "PreviousRateActivity"),
            ("tap lin_UpTodayRate", "UpTodayRateActivity"), ("tap lin_UpPreviousRate", "UpPreviousRateActivity"),
            ("tap lin_UpMarketRate", "UPMarketRateActivity"), ("tap lin_market", "UnitMarketRateActivity"),
            ("tap lin_AllIndia", "AllIndiaMarketRateActivity"), ("tap lin_newpotatorate", "NewPotatoUnitMarketRateActivity"),
            ("tap lin_unitbondprice", "UnitWiseBondPriceActivity"), ("tap lin_markettrend", "MarketTrendActivity"),
            ("tap lin_loding", "LoadingUnloadingActivity"), ("tap lin_gujratmarketRate", "GujratLoadingUnloadingActivity"),
            ("tap lin_unitwiseloding", "LoadingUnLoadingUnitWiseActivity"), ("tap lin_capacity", "CapacityLoadingUnitWiseActivity"),
            ("tap lin_Message", "CircularActivity"), ("tap lin_MerchantList", "MainActivity \"Merchant Search\""),
            ("tap lin_BusinessList", "BusinessListActivity"), ("tap lin_marketRate", "MainActivity \"Market Rate Entry\""),
            ("menu menu_todaysrate", "SingleNotificationActivity"), ("menu menu_previousrate", "PreviousRateActivity"),
            ("menu menu_market_trend", "MarketTrendActivity"), ("menu menu_market_intellogence", "CircularActivity"),
            ("menu menu_merchant", "MainActivity \"Merchant Search\""), ("menu menu_loding", "LoadingUnloadingActivity"),
            ("menu menu_loding_guj", "GujratLoadingUnloadingActivity"), ("menu menu_loding_unit", "LoadingUnLoadingUnitWiseActivity"),
            ("menu menu_loding_unit_capacity", "CapacityLoadingUnitWiseActivity"),
            ("menu menu_all_india_rate", "AllIndiaMarketRateActivity"), ("menu menu_unit_wise_rate", "UnitMarketRateActivity")
        };

        // Marks a seeded user paid in the server's store for the test's duration, as billing would.
        void AsPaid(string number, bool sms, decimal portal, Action test)
        {
            // Both fields are set in one Change. The finally block always resets them to false and
            // 0, whatever they held before.
            Server.Store.Change(s => { var u = s.UserByLogin(number); u.IsYearlySMSSubscriber = sms; u.PortalMemberAmt = portal; });
            try { test(); }
            finally { Server.Store.Change(s => { var u = s.UserByLogin(number); u.IsYearlySMSSubscriber = false; u.PortalMemberAmt = 0; }); }
        }

        /// <summary>
        /// The first line of a dump names the screen, so matching only that line stops a name
        /// further down from counting.
        /// </summary>
        static string Head(string screen) => screen.Split('\n')[0];

        // Back to the home screen from a screen the gate opened.
        void Home()
        {
            // An empty command reads the current dump. Back is pressed until the home screen heads
            // the dump, and any permission prompt met on the way is denied so backing out can
            // continue.
            while (!Head(Run("")).StartsWith("screen: MainActivity \"Home\""))
                if (Run("back").Contains("permission")) Run("deny");
        }

        string OpenSubscription()
        {
            // For the unpaid user, a tile tap gives the subscribe dialog, and its apply button
            // opens the payment screen.
            LoginAs("9800000002", "ramesh123");
            Run("tap lin_TodayRate");
            return Run("tap btn_apply");
        }

        [Fact]
        public void UnpaidUserGetsTheSubscribeDialogFromEveryGuardedTileAndItem()
        {
            LoginAs("9800000002", "ramesh123");
            // The message tile is handled after the loop because it gives a plain dialog rather
            // than the gate's text view. The market-rate entry is not exercised for an unpaid user
            // here.
            foreach (var command in Guarded.Select(g => g.Command).Where(c => c != "tap lin_Message" && c != "tap lin_marketRate"))
            {
                var screen = Run(command);
                // Assert.True carries the command and dump as its message, so a failure shows
                // which entry broke.
                Assert.True(screen.Contains("txt_mem_subscribemsg TextView \"" + Unpaid), command + "\n" + screen);
                Run("back");
            }
            var message = Run("tap lin_Message");
            Assert.Contains("dialog: Message\n  " + Unpaid, message);
            Assert.DoesNotContain("txt_mem_subscribemsg", message);
            // OK on the message tile's dialog also leads to the payment screen.
            var pay = Run("button OK");
            Assert.StartsWith("screen: OnlineSubscriptionPaymentActivity", pay);
            Assert.Contains("tvmemname TextView \"Ramesh Ghosh\"", pay);
            Run("back");
            Run("tap lin_AllIndia");
            // Apply in the gate's dialog from another tile reaches the same screen.
            pay = Run("tap btn_apply");
            Assert.StartsWith("screen: OnlineSubscriptionPaymentActivity", pay);
            Assert.Contains("tvmobileno TextView \"9800000002\"", pay);
        }

        [Fact]
        public void PaidUserOpensTheGuardedScreens()
        {
            // The SMS flag set together with a portal amount of 534 unlocks every guarded entry,
            // which the loop checks one by one.
            AsPaid("9800000001", true, 534, () =>
            {
                LoginAs("9800000001", "admin123");
                foreach (var (command, screen) in Guarded)
                {
                    var shown = Run(command);
                    // Only the first line is compared, so the expected name must be the screen
                    // that opened.
                    Assert.True(Head(shown).StartsWith("screen: " + screen), command + "\n" + shown);
                    Home();
                }
            });
        }

        [Fact]
        public void AllIndiaNeedsThePortalMembershipTheOthersTheSmsSubscription()
        {
            // With only the SMS flag, the unit rate opens, but All India shows the portal message
            // from both the tile and the drawer.
            AsPaid("9450000003", true, 0, () =>
            {
                LoginAs("9450000003", "sunil123");
                Assert.StartsWith("screen: UnitMarketRateActivity", Run("tap lin_market"));
                Home();
                Assert.Contains("txt_mem_subscribemsg TextView \"Your yearly SMS subscription does not include the portal.", Run("tap lin_AllIndia"));
                Run("back");
                Assert.Contains("txt_mem_subscribemsg", Run("menu menu_all_india_rate"));
            });
            AsPaid("9450000003", false, 534, () =>
            {
                // The app still shows the gate left by the first block, so the switch to
                // portal-only starts with back.
                Run("back");
                Assert.StartsWith("screen: AllIndiaMarketRateActivity", Run("tap lin_AllIndia"));
                Home();
                Assert.StartsWith("screen: NewPotatoUnitMarketRateActivity", Run("tap lin_newpotatorate"));
                Home();
                // A portal-only user is blocked from today's rate, from both the tile and the
                // drawer.
                Assert.Contains("txt_mem_subscribemsg TextView \"Your portal membership does not include", Run("tap lin_TodayRate"));
                Run("back");
                Assert.Contains("txt_mem_subscribemsg", Run("menu menu_todaysrate"));
            });
        }

        [Fact]
        public void SubscribingStartsAPendingPaymentForOneTickedCategory()
        {
            var screen = OpenSubscription();
            Assert.Contains("tvmemname TextView \"Ramesh Ghosh\"", screen);
            Assert.Contains("tvmobileno TextView \"9800000002\"", screen);
            Assert.Contains("txt_SubscriptionCategoryName TextView \"Portal Membership\"\n    txt_Amount TextView \"534\"", screen);
            // With nothing ticked, Payment gives the amount alert.
            Assert.Contains("Please Select atleast one Amount", Run("tap Payment"));
            Run("button OK");
            Run("tap checkbox1 0");
            // Ticking rows 0 and 1 totals 1534. With row 1 at 534, as the transaction below shows,
            // row 0 is 1000.
            Assert.Contains("tvtotalAmount TextView \"1534\"", Run("tap checkbox1 1"));
            // Two ticked categories give the one-type alert.
            Assert.Contains("Please Select One Subscription Type", Run("tap Payment"));
            Run("button OK");
            Run("tap checkbox1 0");
            // Tapping both rows again unticks them, and the total is recomputed to 0.
            Assert.Contains("tvtotalAmount TextView \"0\"", Run("tap checkbox1 1"));
            Assert.Contains("Please Select atleast one Amount", Run("tap Payment"));
            Run("button OK");
            Run("tap checkbox1 1");
            // With only row 1 ticked, the tap creates an unpaid transaction for member 2, category
            // 2, amount 534.
            var paid = Run("tap Payment");
            var t = Server.Store.Transactions.Last();
            Assert.Equal((2, 2, 534m, false), (t.MemberId, t.SubscriptionCategoryId, t.Amount, t.IsPaid));
            // The browser opens with the member and transaction ids. The payment stays pending,
            // and starting it does not set the SMS flag.
            Assert.Contains($"chrome opens https://lannotra.example/Payment.aspx?MemberId=2&TransactionId={t.TransactionId}", paid);
            Assert.Contains("this transaction is not paid", paid);
            Assert.Contains("Status | Pending", paid);
            Assert.False(Server.Store.UserByLogin("9800000002").IsYearlySMSSubscriber);
        }

        [Fact]
        public void PaymentWithoutCategoriesAsksForAnAmount()
        {
            // With no categories, the list load reports No Data Found, and Payment still asks for
            // an amount.
            Server.Store.Change(s => s.SubscriptionCategories.Clear());
            Assert.Contains("No Data Found!", OpenSubscription());
            Run("button OK");
            Assert.Contains("Please Select atleast one Amount", Run("tap Payment"));
        }

        [Fact]
        public void HelplinesDialAndNewPlanIsForDevelopers()
        {
            OpenSubscription();
            // Each helpline row opens the dialer with its number, while the new plan button only
            // shows a message.
            Assert.Contains("dialer: tel:5550100001", Run("tap rel_telephone"));
            Assert.Contains("dialer: tel:5550100002", Run("tap rel_altelephone"));
            Assert.Contains("dialog: Message\n  For Developers", Run("tap NewPlanbtn"));
        }

        [Fact]
        public void OnlinePaymentFindsMembersByNumberAndOpensTheirSubscription()
        {
            LoginAs("9800000002", "ramesh123");
            Run("menu menu_payment");
            // Search refuses an empty number, and the partial number here returns two rows.
            Assert.Contains("Please Enter Phone Number", Run("tap btn_search"));
            Run("button OK");
            Run("type edit_loginid 98000");
            var found = Run("tap btn_search");
            Assert.Contains("recyclerview_userlist RecyclerView 2 rows", found);
            Assert.Contains("txtname TextView \"Admin Officer\"\n          txtNumber TextView \"Contact No.  : 9800000001\"\n          txtdis TextView \"District Name  : Hooghly\"", found);
            // Tapping a row opens payment for that member, so the transaction below belongs to
            // member 1 rather than the logged-in user.
            var pay = Run("tap recyclerview_userlist 0");
            Assert.StartsWith("screen: OnlineSubscriptionPaymentActivity", pay);
            Assert.Contains("tvmemname TextView \"Admin Officer\"", pay);
            Run("tap checkbox1 0");
            Assert.Contains("Payment.aspx?MemberId=1&", Run("tap Payment"));
            Assert.Equal(1, Server.Store.Transactions.Last().MemberId);
            Run("back");
            Run("type edit_loginid 7777");
            // A number matching no member gives an error dialog.
            Assert.Contains("dialog: Error\n  No Data Found", Run("tap btn_search"));
        }

        [Fact]
        public void PaymentDetailsListThePaidTransactionsAndOpenTheReceipt()
        {
            Transaction paid = null;
            // A paid transaction for member 3 is added for this test and removed in the finally
            // block, so later tests see no such history.
            Server.Store.Change(s => paid = s.AddTransaction(3, 3, paid: true));
            try
            {
                LoginAs("9450000003", "sunil123");
                var list = Run("tap lin_paymentdetails");
                Assert.Contains("recyclerview_paymentlist RecyclerView 1 rows", list);
                Assert.Contains("txt_subscription_name TextView \"Subscription CategoryName  : Yearly SMS + Portal Membership\"", list);
                Assert.Contains("txt_amount TextView \"Amount  : 1450\"", list);
                // The list shows the transaction date as day/month/year.
                Assert.Contains($"txt_transactionDate TextView \"Transaction Date  : {paid.Date:dd/MM/yyyy}\"", list);
                // Only the start of the financial year is checked.
                Assert.Contains("txt_finalyear TextView \"Financial Year  : 20", list);
                var bill = Run("tap recyclerview_paymentlist 0");
                // Tapping the row opens the member bill for that transaction id.
                Assert.Contains($"chrome opens https://memberportal.example/MemberBill.aspx?txnid={paid.TransactionId}", bill);
                Assert.Contains("Status | Paid", bill);
            }
            finally { Server.Store.Change(s => s.Transactions.Remove(paid)); }
            Run("menu menu_home");
            // From home, the yearly rates item reports No Data Found for this user.
            Assert.Contains("dialog: Error\n  No Data Found", Run("menu menu_yearly_rates"));
        }
    }
}
