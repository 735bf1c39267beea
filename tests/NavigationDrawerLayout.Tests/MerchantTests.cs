/*
 * Covers merchant search. OpenSearch marks the account as subscriber, logs in and opens the search
 * screen through either the drawer item or the home tile. The tests then drive spinners, text
 * fields and the result list. Results are checked against users held in Server.Store, including
 * one added inside a test through Server.Store.Change. Validation is exercised in order: no
 * criteria, a state that needs a district, then a search that matches nothing.
 */
using System;
using StandIn.Server;
using Xunit;

namespace NavigationDrawerLayout.Tests
{
    public class MerchantTests : DeviceTest
    {
        // Logs in as a subscriber (marked paid for this test only) and opens Merchant Search.
        string OpenSearch(string open, string number = "9800000002", string password = "ramesh123")
        {
            MarkSubscriber(number);
            LoginAs(number, password);
            return Run(open);
        }

        [Fact]
        public void SearchByStateAndDistrictListsTheMerchantsThere()
        {
            Assert.Contains("MainActivity \"Merchant Search\"", OpenSearch("menu menu_merchant"));
            // The state is picked first and the district after it; district index 2 is then
            // asserted by name, and the search lists the one user stored there.
            Run("select spnState 1");
            Assert.Contains("spnDistrict Spinner \"Bankura\"", Run("select spnDistrict 2"));
            var screen = Run("tap btn_search");
            Assert.Contains("recyclerview_userlist RecyclerView 1 rows", screen);
            Assert.Contains("txtname TextView \"Ramesh Ghosh\"", screen);
            Assert.Contains("txtNumber TextView \"Contact No.  : 9800000002\"", screen);
            Assert.Contains("txtdis TextView \"Station Road, Vishnupur\"", screen);
        }

        [Fact]
        public void AFailedDistrictLoadLeavesOnlySelect()
        {
            OpenSearch("menu menu_merchant");
            // Passes the state and district spinner ids to the shared helper that checks what a
            // failed district load leaves in the district spinner.
            AssertAFailedDistrictLoadLeavesOnlySelect("spnState", "spnDistrict");
        }

        [Fact]
        public void TappingAMerchantShowsTheDetailsAndTheNumberDials()
        {
            // Opens search from the home tile instead of the drawer and searches by phone number
            // alone.
            OpenSearch("tap lin_MerchantList");
            Run("type edit_loginid 9450000003");
            Run("tap btn_search");
            // Row 0 opens the detail screen, and tapping its number row dials that number.
            var screen = Run("tap recyclerview_userlist 0");
            Assert.StartsWith("screen: MerchantDetailsActivity", screen);
            Assert.Contains("tvUserName TextView \"Sunil Yadav\"", screen);
            Assert.Contains("txtNumber TextView \"9450000003\"", screen);
            Assert.Contains("txstate TextView \"Uttar Pradesh\"", screen);
            Assert.Contains("tvDistrict TextView \"Agra\"", screen);
            Assert.Contains("tvBlock TextView \"Khandauli\"", screen);
            Assert.Contains("dialer: tel:9450000003", Run("tap txtNumber"));
        }

        [Fact]
        public void SearchAsksForAFieldAndAWestBengalDistrictAndReportsNoMatch()
        {
            OpenSearch("menu menu_merchant");
            // A search with no name, number or state triggers the field prompt.
            Assert.Contains("Please Enter any field  Merchant Name or Phone Number or Select State Field", Run("tap btn_search"));
            Run("button OK");
            Run("select spnState 1");
            // State index 1 requires a district before it will search.
            Assert.Contains("Please Select District..", Run("tap btn_search"));
            Run("button OK");
            // State index 2 searches without a district and returns a single row.
            Run("select spnState 2");
            var screen = Run("tap btn_search");
            Assert.Contains("recyclerview_userlist RecyclerView 1 rows", screen);
            Assert.Contains("txtname TextView \"Sunil Yadav\"", screen);
            // Resetting the state to index 0 leaves only the name as a criterion, and that name
            // matches no user.
            Run("select spnState 0");
            Run("type edit_Name Nobody");
            Assert.Contains("No Data Found", Run("tap btn_search"));
        }

        [Fact]
        public void DetailsHideAnEmptyBlockAndDistrict()
        {
            // The added user has no district or block, so the detail screen must leave out both
            // layouts entirely instead of showing them empty.
            Server.Store.Change(s => s.Users.Add(new User { UserId = 90, UserName = "Mohan Das", LoginId = "9700000090", MobileNo = "9700000090", Password = "mohan123" }));
            OpenSearch("menu menu_merchant");
            Run("type edit_Name Mohan");
            Run("tap btn_search");
            var screen = Run("tap recyclerview_userlist 0");
            Assert.Contains("tvUserName TextView \"Mohan Das\"", screen);
            Assert.DoesNotContain("Districtlayout", screen);
            Assert.DoesNotContain("Blocklayout", screen);
        }
    }
}
