using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StandIn.Server;
using Xunit;

namespace NavigationDrawerLayout.Tests
{
    public class BusinessProfileTests : DeviceTest
    {
        // Logs in as a subscriber (marked paid for this test only) and opens the list from the Home tile.
        string OpenList(string number = "9800000002", string password = "ramesh123")
        {
            MarkSubscriber(number);
            LoginAs(number, password, grant: true);
            return Run("tap lin_BusinessList");
        }

        BusinessProfileViewModel Saved(string userId)
        {
            BusinessProfileViewModel found = null;
            Server.Store.Change(s => found = s.BusinessProfiles.SingleOrDefault(b => b.CreateBy == userId));
            return found;
        }

        [Fact]
        public void ListShowsPagesAndSearchesByNameOrCompany()
        {
            var screen = OpenList();
            Assert.Contains("recyclerView_userlist RecyclerView 5 rows", screen);
            Assert.Contains("business_image ImageView image http://images.growers.example/profiles/7.png", screen);
            Assert.Contains("txtcompanyname TextView \"Mondal Transport\"", screen);
            Assert.Contains("txtname TextView \"Rafiq Mondal\"", screen);
            Assert.Contains("btn_showprevious Button \"Previous\" (disabled)", screen);
            Assert.Contains("txttable TextView \"1 OFF 2\"", screen);
            screen = Run("tap btn_showmore");
            Assert.Contains("recyclerView_userlist RecyclerView 2 rows", screen);
            Assert.Contains("txtcompanyname TextView \"Yadav Potato Company\"", screen);
            Assert.Contains("txttable TextView \"2 OFF 2\"", screen);
            Assert.Contains("btn_showmore Button \"Next\" (disabled)", screen);
            Assert.Contains("txttable TextView \"1 OFF 2\"", Run("tap btn_showprevious"));
            screen = Run("type edit_Name ghosh");
            Assert.Contains("recyclerView_userlist RecyclerView 1 rows", screen);
            Assert.Contains("txtcompanyname TextView \"Ghosh Potato Traders\"", screen);
            Assert.Contains("txttable TextView \"1 OFF 1\"", screen);
            Run("type searchView_user deesa");
            screen = Run("tap searchView_user");
            Assert.Contains("recyclerView_userlist RecyclerView 1 rows", screen);
            Assert.Contains("txtcompanyname TextView \"Deesa Agro Storage\"", screen);
            screen = Run("type edit_Name zzz");
            Assert.Contains("No Data Found", screen);
            Assert.DoesNotContain("recyclerView_userlist", screen);
        }

        [Fact]
        public void FilterShowsTheProfilesOfTheStateDistrictAndMobile()
        {
            OpenList();
            Run("tap btn_addfilter");
            Run("select spnState 1");
            Run("select spnDistrict 1");
            Run("type edit_mobileNumber 9832000001");
            var screen = Run("tap btn_apply");
            Assert.StartsWith("screen: BusinessListActivity", screen);
            Assert.Contains("recyclerView_userlist RecyclerView 1 rows", screen);
            Assert.Contains("txtcompanyname TextView \"Maa Tara Cold Storage\"", screen);
            Assert.Contains("txttable TextView \"1 OFF 1\"", screen);
        }

        [Fact]
        public void AFailedDistrictLoadLeavesTheFilterOnlySelect()
        {
            OpenList();
            Run("tap btn_addfilter");
            AssertAFailedDistrictLoadLeavesOnlySelect("spnState", "spnDistrict");
        }

        [Fact]
        public void TappingAProfileShowsItsDetailsAndTheMobileDials()
        {
            OpenList();
            var screen = Run("tap recyclerView_userlist 4");
            Assert.StartsWith("screen: BusinessProfileDetailsActivity", screen);
            Assert.Contains("business_image ImageView image http://images.growers.example/profiles/3.png", screen);
            foreach (var field in new[] { "tvUserName TextView \"Anil Ghosh\"", "tvcompanyName TextView \"Ghosh Potato Traders\"",
                "tvEstablishment TextView \"2011\"", "tvSupplierType TextView \"Trader\"", "tvstate TextView \"West Bengal\"",
                "tvdistrict TextView \"Bankura\"", "tvCity TextView \"Vishnupur\"", "tvUnit TextView \"Vishnupur\"",
                "tvMobile TextView \"9832000002\"", "tvEmail TextView \"ghosh@trade.example\"", "tvGst TextView \"19AAACG2222B1Z2\"",
                "tvturnover TextView \"3 Crore\"" })
                Assert.Contains(field, screen);
            Assert.Contains("dialer: tel:9832000002", Run("tap tvMobile"));
        }

        [Fact]
        public void ANewProfileIsSavedWithItsPictureAndJoinsTheList()
        {
            OpenList();
            Run("tap btn_addedit");
            Run("type tvUserName Ramesh Ghosh");
            Run("type tvcompanyName Ghosh Cold Chain");
            Run("tap tvSupplierType");
            Run("check Trader");
            Run("check Farmer");
            Run("button Ok");
            Run("select spnState 1");
            Run("select spnDistrict 2");
            Run("type tvCity Vishnupur");
            Run("type tvMobile 9800000002");
            var picture = Path.GetTempFileName();
            File.WriteAllBytes(picture, Store.BlankPng);
            Run("tap businesss_image");
            Run("pick " + picture);
            File.Delete(picture);
            var screen = Run("tap btn_Save");
            Assert.Contains("Business Profile Saved Successfully", screen);
            Assert.Contains("tvSupplierType TextView \"Trader, Farmer\" (disabled)", screen);
            Assert.Contains("spnDistrict Spinner \"Bankura\" (5 items) (disabled)", screen);
            Assert.Contains("btn_Update Button \"Edit\"", screen);
            var saved = Saved("2");
            Assert.Equal(("Ghosh Cold Chain", "Trader, Farmer", 2, "Vishnupur"), (saved.CompanyName, saved.SupplierType, saved.DistrictId, saved.City));
            Assert.Contains("businesss_image ImageView image " + saved.ProfilePicturePath, screen);
            Server.Store.Change(s => Assert.Equal(Store.BlankPng, s.Images[new Uri(saved.ProfilePicturePath).AbsolutePath]));
            Run("button OK");
            screen = Run("back");
            Assert.StartsWith("screen: BusinessListActivity", screen);
            Assert.Contains("txtcompanyname TextView \"Ghosh Cold Chain\"", screen);
        }

        [Fact]
        public void AnExistingProfileLoadsUpdatesAndCancelReloads()
        {
            OpenList("9450000003", "sunil123");
            var screen = Run("tap btn_addedit");
            Assert.Contains("tvcompanyName EditText \"Yadav Potato Company\" (disabled)", screen);
            Assert.Contains("spnState Spinner \"Uttar Pradesh\" (5 items) (disabled)", screen);
            Assert.Contains("spnDistrict Spinner \"Agra\" (4 items) (disabled)", screen);
            Assert.Contains("tvCity EditText \"Agra\" (disabled)", screen);
            Assert.Contains("tvCity EditText \"Agra\"\n", Run("tap btn_Update"));
            Run("type tvCity Agra City");
            screen = Run("tap btn_Confirm");
            Assert.Contains("Business Profile Updated Successfully", screen);
            Assert.Contains("tvSupplierType TextView \"Trader\" (disabled)", screen);
            var saved = Saved("3");
            Assert.Equal(("Agra City", "Trader", 5), (saved.City, saved.SupplierType, saved.DistrictId));
            Run("button OK");
            Run("tap btn_Update");
            Run("type tvCity Nowhere");
            Run("tap tvSupplierType");
            Run("check Farmer");
            Run("check Transporter");
            Run("button Ok");
            screen = Run("tap btn_Cancel");
            Assert.Contains("tvCity EditText \"Agra City\" (disabled)", screen);
            Assert.Contains("btn_Update Button \"Edit\"", screen);
            Run("tap btn_Update");
            Run("tap tvSupplierType");
            Run("check Cold Storage");
            Assert.Contains("tvSupplierType TextView \"Trader, Cold Storage\"", Run("button Ok"));
        }

        [Fact]
        public void TheProfileFormChecksEachFieldInTurn()
        {
            OpenList();
            Run("tap btn_addedit");
            foreach (var (steps, message) in new[]
            {
                ("", "Please Enter Name!"),
                ("type tvUserName Ramesh Ghosh", "Please Enter Company Name!"),
                ("type tvcompanyName Ghosh Cold Chain;type tvEstablishment 12", "Please Enter Valid Establishment or Year!"),
                ("type tvEstablishment 2012", "Please Select  Supplier Type!"),
                ("tap tvSupplierType;check Trader", "Please Select State!"),
                ("select spnState 1", "Please Select District!"),
                ("select spnDistrict 2", "Please Enter City!"),
                ("type tvCity Vishnupur", "Please Enter Mobile Number!"),
                ("type tvMobile 98000", "Please Enter Valid Mobile Number!"),
            })
            {
                foreach (var step in steps.Split(';', StringSplitOptions.RemoveEmptyEntries))
                    if (step.StartsWith("check"))
                        Assert.Contains("toast: Cancel Clicked", (Run(step) + Run("button Cancel")));
                    else
                        Run(step);
                Assert.Contains("dialog: Alert\n  " + message, Run("tap btn_Save"));
                Run("button OK");
            }
            Assert.Null(Saved("2"));
        }
    }
}
