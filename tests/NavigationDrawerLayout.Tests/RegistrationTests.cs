/*
 * Drives the registration flow across its three screens (phone number, address, user details) by
 * sending text commands to the device, then checks the screen dump each command returns and the
 * records in the server's store. RegisterNumber and RegisterAddress build on each other, so a test
 * can begin at a later step. Stored and ReportedFault reach the store through Server.Store.Change
 * callbacks. ReportedFault makes user look-ups fail for one command and undoes this in a finally
 * block, so the steps that follow run against a working server again.
 */
using System;
using System.Linq;
using Xunit;

namespace NavigationDrawerLayout.Tests
{
    public class RegistrationTests : DeviceTest
    {
        /// <summary>
        /// Reads the stored user for a login inside a Change callback and copies it out through a
        /// captured local, since Change hands the store only to the callback.
        /// </summary>
        StandIn.Server.User Stored(string number)
        {
            StandIn.Server.User user = null;
            Server.Store.Change(s => user = s.UserByLogin(number));
            return user;
        }

        // From the login screen's sign-up link through the phone number step; returns the address screen.
        string RegisterNumber(string number)
        {
            StartToLogin();
            Run("tap text_sighup");
            Run("type reg_number " + number);
            return Run("tap btn_register");
        }

        // Through the address step with West Bengal / Bankura; returns the user details screen.
        string RegisterAddress(string number)
        {
            RegisterNumber(number);
            // Spinner positions are indices into the loaded lists, and the second choice depends
            // on the districts loaded by the first.
            Run("select state_spinner 1");
            Run("select dist_spinner 2");
            Run("type edtUnit Vishnupur");
            return Run("tap btn_next");
        }

        [Fact]
        public void PhoneNumberStepCreatesTheUserAndOpensTheAddressPage()
        {
            var screen = RegisterNumber("9700000001");
            Assert.StartsWith("screen: AddressPageActivity", screen);
            var user = Stored("9700000001");
            // The new record must carry this device's player id and the default language code.
            Assert.Equal(Device.PlayerId, user.DeviceId);
            Assert.Equal("en", user.selectlanguage);
            // GetIntExtra falls back to 0, so a missing extra would match only a user id of 0.
            Assert.Equal(user.UserId, Device.Activity.Intent.GetIntExtra("UserId", 0));
            Assert.Equal("9700000001", Device.Activity.Intent.GetStringExtra("PhoneNumber"));
        }

        [Fact]
        public void PhoneNumberStepRefusesEmptyShortAndRegisteredNumbersAndBackGoesToLogin()
        {
            // Checks run in order: an empty number, then a nine-digit number for length, then a
            // seeded number that the server reports as already registered. Each alert is dismissed
            // before the next command reaches the form.
            StartToLogin();
            Run("tap text_sighup");
            Assert.Contains("Please Enter Mobile Number", Run("tap btn_register"));
            Run("button Ok");
            Run("type reg_number 980000000");
            Assert.Contains("Please Enter Valid 10 Digit Mobile Number", Run("tap btn_register"));
            Run("button Ok");
            Run("type reg_number 9800000002");
            var screen = Run("tap btn_register");
            // A registered number keeps the app on the number screen with an alert rather than
            // moving on.
            Assert.StartsWith("screen: PhoneNumberRegistrationActivity", screen);
            Assert.Contains("This Mobile Number is Already Registered. Please Login.", screen);
            Run("button OK");
            // Back from the number screen goes straight to login, with no confirmation, unlike the
            // address page.
            Assert.StartsWith("screen: LoginActivity2", Run("back"));
        }

        [Fact]
        public void AddressStepChecksStateAndDistrictThenStoresTheAddress()
        {
            var screen = RegisterNumber("9700000002");
            Assert.Contains("state_spinner Spinner \"SELECT\" (5 items)", screen);
            // Next is checked for a state first and then for a district, so each alert can be
            // reached on its own.
            Assert.Contains("Please Select State", Run("tap btn_next"));
            Run("button Ok");
            // Choosing a state loads its districts into the district spinner, which again starts
            // on SELECT.
            screen = Run("select state_spinner 2");
            Assert.Contains("dist_spinner Spinner \"SELECT\" (4 items)", screen);
            Assert.Contains("Please Select District", Run("tap btn_next"));
            Run("button Ok");
            Run("select dist_spinner 1");
            Run("type edtUnit Khandauli");
            screen = Run("tap btn_next");
            Assert.StartsWith("screen: UserInfoDetailsActivity", screen);
            var user = Stored("9700000002");
            // The state is stored by name and the district by id, and the typed unit text lands in
            // Block.
            Assert.Equal(5, user.DistrictId);
            Assert.Equal("Khandauli", user.Block);
            Assert.Equal("Uttar Pradesh", user.State);
            Assert.Equal("9700000002", Device.Activity.Intent.GetStringExtra("PhoneNumber"));
        }

        [Fact]
        public void AFailedDistrictLoadLeavesOnlySelect()
        {
            RegisterNumber("9700000006");
            // Reaches the address page, then hands both spinner ids to the shared assertion.
            AssertAFailedDistrictLoadLeavesOnlySelect("state_spinner", "dist_spinner");
        }

        [Fact]
        public void BackOnTheAddressPageAsksBeforeReturningToLogin()
        {
            RegisterNumber("9700000003");
            var screen = Run("back");
            Assert.StartsWith("screen: AddressPageActivity", screen);
            // Back on the address page opens a confirmation instead of leaving. Cancel keeps the
            // page, and Ok after a second back returns to login.
            Assert.Contains("Do you want to cancel the registration and go back to login?", screen);
            Assert.StartsWith("screen: AddressPageActivity", Run("button Cancel"));
            Run("back");
            Assert.StartsWith("screen: LoginActivity2", Run("button Ok"));
        }

        [Fact]
        public void FullRegistrationThenLoginWithTheNewNumber()
        {
            RegisterAddress("9700000004");
            // Save checks the name before the password, and success sends the user to login, where
            // the new number and password must work.
            Assert.Contains("Please Enter Your Name!", Run("tap btn_save"));
            Run("button Ok");
            Run("type txtUsername Gopal Das");
            Assert.Contains("Please Enter Your Password!", Run("tap btn_save"));
            Run("button Ok");
            Run("type txtPassword gopal123");
            Assert.Contains("Registration Completed Successfully. Please Login.", Run("tap btn_save"));
            Assert.StartsWith("screen: LoginActivity2", Run("button OK"));
            Run("type edittxtloginidforgetscreen 9700000004");
            Run("type editexttPassword gopal123");
            Run("tap btnLogin");
            // Deny answers the prompt that follows a login, after which the main screen is shown.
            var screen = Run("deny");
            Assert.StartsWith("screen: MainActivity \"Home\"", screen);
            Assert.Contains("username TextView \"Gopal Das\"", screen);
            // The district chosen by position in RegisterAddress is read back by name from the
            // store.
            Assert.Equal("Bankura", Stored("9700000004").District);
        }

        // Runs a command while the server fails on every user look-up, and returns the error the app then reports.
        StandIn.Server.ErrorInfoMasterViewModel ReportedFault(string command)
        {
            // The finally block removes the null entry even when the assertion throws. That way
            // the dismissing OK and every later step see a working store.
            Server.Store.Change(s => s.Users.Insert(0, null));
            try { Assert.Contains("Error occured.Please try again later!", Run(command)); }
            finally { Server.Store.Change(s => s.Users.Remove(null)); }
            Run("button OK");
            StandIn.Server.ErrorInfoMasterViewModel error = null;
            // The report the app sent is the newest entry in the error list.
            Server.Store.Change(s => error = s.Errors.Last());
            return error;
        }

        [Fact]
        public void AFailingServerAnswerIsReportedOnEachStep()
        {
            // One number walks all three steps. Each step's first submit fails and is reported
            // under that page's source name, and the same command is then repeated against the
            // restored server to move on.
            StartToLogin();
            Run("tap text_sighup");
            Run("type reg_number 9700000005");
            var error = ReportedFault("tap btn_register");
            Assert.Equal("Mobile App :- Phone Number Registration Page", error.ErrorSource);
            Assert.Equal("9700000005", error.MobileNo);
            // Repeating the tap now succeeds and opens the address page.
            Run("tap btn_register");
            Run("select state_spinner 1");
            Run("select dist_spinner 1");
            Assert.Equal("Mobile App :- Address Page", ReportedFault("tap btn_next").ErrorSource);
            // Repeating Next now succeeds and opens the user details page.
            Run("tap btn_next");
            Run("type txtUsername Hari Pal");
            Run("type txtPassword hari123");
            error = ReportedFault("tap btn_save");
            Assert.Equal("Mobile App :- User Details Page", error.ErrorSource);
            Assert.Equal("9700000005", error.MobileNo);
        }
    }
}
