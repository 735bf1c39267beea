/*
 * Checks the admin rate-entry screen. A subscribed admin opens it from the home tile, picks a
 * district and unit, sees the stored rates and saves new ones, which the unit-wise page then
 * lists. An unsubscribed admin stays on Home with a subscribe message. Saves counts writes as the
 * sum of UpdateCount over all market rates, so a failed validation can be shown to write nothing.
 */
using System;
using System.Linq;
using Xunit;

namespace NavigationDrawerLayout.Tests
{
    public class RateEntryTests : DeviceTest
    {
        const int Memari = 6;

        string OpenEntryAsPaidAdmin()
        {
            MarkSubscriber("9800000001");
            LoginAs("9800000001", "admin123");
            return Run("tap lin_marketRate");
        }

        /// <summary>
        /// Holds the store's Gate lock while summing, so the count is not taken during an update.
        /// </summary>
        int Saves() { lock (Server.Store.Gate) return Server.Store.MarketRates.Sum(r => r.UpdateCount); }

        [Fact]
        public void AdminEntersAUnitsRatesAndTheUnitWisePageShowsThem()
        {
            Assert.Contains("screen: MainActivity \"Market Rate Entry\"", OpenEntryAsPaidAdmin());
            int saves = Saves();
            // Saving before any unit is chosen is refused with an alert.
            Assert.Contains("Alert / Please Select Unit", Run("tap btn_save") + Run("button OK"));
            Run("select spnDistrict 1");
            var screen = Run("select spnUnit 1");
            Assert.Contains("spnUnit Spinner \"Arambagh Cold Storage\"", screen);
            Assert.Contains("edit_highrate EditText \"1140\"", screen);
            Assert.Contains("edit_bondlowrate EditText \"150\"", screen);
            Assert.Contains("Editdrying_pkts EditText \"2100\"", screen);
            // Clearing the low rate makes the save fail validation, and the save count must stay
            // unchanged.
            Run("type edit_lowrate ");
            Assert.Contains("Alert / Please Enter Low Rate", Run("tap btn_save") + Run("button OK"));
            Assert.Equal(saves, Saves());

            // District 4, unit 1 has no stored rate, so the fields come up empty and the footer
            // says none was found.
            Run("select spnDistrict 4");
            screen = Run("select spnUnit 1");
            Assert.Contains("spnUnit Spinner \"Memari Cold Storage\"", screen);
            Assert.Contains("edit_highrate EditText \"\"", screen);
            Assert.Contains("txt_updateby TextView \"No Rate Found\"", screen);
            foreach (var (id, value) in new[] { ("edit_highrate", "1250"), ("edit_lowrate", "1180.5"), ("edit_bondhighrate", "160"), ("edit_bondlowrate", "140"), ("Editdrying_pkts", "1900") })
                Run($"type {id} {value}");
            Assert.Contains("Message / Market Rate of Memari Cold Storage Saved Successfully", Run("tap btn_save") + Run("button OK"));
            Run("back");
            // Unit-wise rows read district | unit | high | low | packets, so the saved values
            // appear there in that order.
            Assert.Contains("Purba Bardhaman | Memari Cold Storage | 1250 | 1180.5 | 1900", Run("tap lin_market"));
        }

        [Fact]
        public void AnUnpaidAdminIsAskedToSubscribe()
        {
            LoginAs("9800000001", "admin123");
            var screen = Run("tap lin_marketRate");
            Assert.Contains("screen: MainActivity \"Home\"", screen);
            Assert.Contains("You have not subscribed yet.", screen);
        }
    }
}
