/*
 * Exercises the profile and complaint screens as user id 2. The profile opens read-only, Update
 * unlocks it, Confirm saves to Server.Store and locks it again, and Cancel restores the stored
 * values. The complaint form checks the text, the type and connectivity before posting, and the
 * history lists only that user's complaints. Assertions compare the screen text with the records
 * Server.Store holds afterwards.
 */
using System;
using StandIn.Server;
using Xunit;

namespace NavigationDrawerLayout.Tests
{
    public class ProfileAndComplaintTests : DeviceTest
    {
        /// <summary>
        /// User id of the account the helper below signs into; used to find its store record and to
        /// filter complaints.
        /// </summary>
        const int Ramesh = 2;

        string LoginAsRamesh() => LoginAs("9800000002", "ramesh123");

        [Fact]
        public void ProfileIsReadOnlyUntilUpdateAndConfirmSavesTheNewValues()
        {
            LoginAsRamesh();
            var screen = Run("menu menu_profile");
            Assert.Contains("tvUserName EditText \"Ramesh Ghosh\" (disabled)", screen);
            Assert.Contains("tvMobile EditText \"9800000002\" (disabled)", screen);
            Assert.Contains("spnDistrict Spinner \"Bankura\" (10 items) (disabled)", screen);
            Assert.Contains("tvBlock EditText \"Vishnupur\" (disabled)", screen);
            Assert.Contains("tvEmail EditText \"ramesh@farm.example\" (disabled)", screen);
            Assert.Contains("tvAddress EditText \"Station Road, Vishnupur\" (disabled)", screen);
            Assert.Contains("tvPinCode EditText \"722122\" (disabled)", screen);

            // After Update no field carries the (disabled) marker.
            Assert.DoesNotContain("(disabled)", Run("tap btn_Update"));
            Run("type tvMobile 9811111111");
            // District spinner index 3 shows Purba Bardhaman and is saved as DistrictId 4, so here
            // the spinner index and the stored id differ by one.
            Run("select spnDistrict 3");
            Run("type tvPinCode 713146");
            screen = Run("tap btn_Confirm");
            Assert.Contains("spnDistrict Spinner \"Purba Bardhaman\" (10 items) (disabled)", screen);
            Assert.Contains("tvPinCode EditText \"713146\" (disabled)", screen);
            Assert.Contains("btn_Update Button", screen);
            var user = Server.Store.UserById(Ramesh);
            // The block was not edited and keeps its old value, alongside the three changed
            // fields.
            Assert.Equal((4, "713146", "9811111111", "Vishnupur"), (user.DistrictId, user.PinCode, user.PrimaryContactNo, user.Block));

            Run("back");
            // Reopening from the home tile shows the saved values, so they are read back rather
            // than kept from the earlier screen.
            screen = Run("tap lin_MyProfile");
            Assert.Contains("tvMobile EditText \"9811111111\" (disabled)", screen);
            Assert.Contains("spnDistrict Spinner \"Purba Bardhaman\"", screen);
            Run("tap btn_Update");
            Run("type tvBlock Memari");
            // Cancel discards the typed block both on screen and in the store.
            screen = Run("tap btn_Cancel");
            Assert.Contains("tvBlock EditText \"Vishnupur\" (disabled)", screen);
            Assert.Equal("Vishnupur", Server.Store.UserById(Ramesh).Block);
        }

        [Fact]
        public void PostingAComplaintChecksTheFormThenSendsItAndOpensTheFormAgain()
        {
            LoginAsRamesh();
            Assert.Contains("screen: MainActivity \"Complaint\"", Run("menu menu_complaint"));
            // The output of the tap and of dismissing the dialog are joined, so the dialog title
            // and message can be matched as one string.
            Assert.Contains("Alert / Please Enter Your Complaint", Run("tap btn_Post") + Run("button Ok"));
            Run("type edit_complaint Today's rate came late");
            Assert.Contains("Alert / Please Select Complaint Type", Run("tap btn_Post") + Run("button Ok"));
            Run("tap radio_Feedback");
            // Posting while offline must show the no-internet dialog and add no complaint for this
            // user.
            Run("network off");
            Assert.Contains("Internet Error / " + Helpers.Constants.strNoInternet, Run("tap btn_Post") + Run("button Ok"));
            Assert.DoesNotContain(Server.Store.Complaints, c => c.ComplaintBy == Ramesh);

            Run("network on");
            var screen = Run("tap btn_Post");
            Assert.Contains("Your Feedback has been Submitted Successfully.", screen);
            screen = Run("button OK");
            Assert.Contains("screen: MainActivity \"Complaint\"", screen);
            // After a successful post the form is reset, with empty text and the type unchecked.
            Assert.Contains("edit_complaint EditText \"\"", screen);
            Assert.Contains("radio_Feedback RadioButton [ ]", screen);
            var posted = Assert.Single(Server.Store.Complaints, c => c.ComplaintBy == Ramesh);
            // The Feedback radio posts complaint type 2 with the typed body.
            Assert.Equal((2, "Today's rate came late"), (posted.ComplanitType, posted.ComplaintBody));
        }

        [Fact]
        public void ComplaintHistoryListsOnlyTheUsersComplaints()
        {
            // Seeds one complaint for user 2 and one for user 3; the history must show only the
            // first.
            Server.Store.Change(s => s.Complaints.AddRange(new[]
            {
                new ComplaintMasterModel { ComplaintId = 90, ComplaintBy = Ramesh, ComplanitType = 3, ComplaintBody = "App closes on the rate page",
                    ComplaintStatusName = "Resolved", Remarks = "Fixed in the new version", ComplaintDate = new DateTime(2026, 11, 5) },
                new ComplaintMasterModel { ComplaintId = 91, ComplaintBy = 3, ComplanitType = 1, ComplaintBody = "Not Ramesh's" }
            }));
            LoginAsRamesh();
            Run("tap lin_complaint");
            var screen = Run("tap btn_history");
            Assert.Contains("screen: MainActivity \"Complaint History\"", screen);
            Assert.Contains("recyclerview_hislist RecyclerView 1 rows", screen);
            // The list shows dates as month/day/year, while the date field shown after picking
            // uses day/abbreviated month/year.
            Assert.Contains("txtcomplaintDate TextView \"Date : 11/05/2026\"", screen);
            Assert.Contains("txtcomplainbody TextView \"Complaints : App closes on the rate page\"", screen);
            Assert.Contains("txtcomplaintstatus TextView \"Complaint Status : Resolved\"", screen);
            Assert.Contains("txtcomplaintRemark TextView \"Remarks : Fixed in the new version\"", screen);
            // Searching the history before picking a date raises an error dialog.
            Assert.Contains("dialog: Error\n  Please Enter a Date", Run("tap btn_search"));
            Run("button OK");
            Run("tap txtdate");
            Assert.Contains("txtdate TextView \"05/Nov/2026\"", Run("date 2026-11-05"));
        }
    }
}
