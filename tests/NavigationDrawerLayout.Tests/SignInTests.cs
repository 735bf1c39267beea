/*
 * Checks password and OTP sign-in, the show-password toggle, relaunching with a saved session, and
 * logout. After each step it reads the Login preferences and the stored user's device id. Login
 * reads one preference key with a null default, so a cleared session shows up as null.
 * StoredDeviceId ties a session to the device's player id on the server. SendOtp reaches the OTP
 * screen from a fresh start and submits a number. AssertMainScreenOf checks the home dump for the
 * user's name, the view pager and the rate tile.
 */
using System.Linq;
using System.Threading;
using Android.Text;
using Android.Widget;
using Xunit;

namespace NavigationDrawerLayout.Tests
{
    public class SignInTests : DeviceTest
    {
        string Login(string key) => Device.Preferences("Login").GetString(key, null);

        string StoredDeviceId(string number)
        {
            string id = null;
            // The result of UserByLogin is dereferenced directly, and each call in these tests
            // passes a seeded number.
            Server.Store.Change(s => id = s.UserByLogin(number).DeviceId);
            return id;
        }

        void AssertMainScreenOf(string screen, string name)
        {
            Assert.StartsWith("screen: MainActivity \"Home\"", screen);
            Assert.Contains($"username TextView \"{name}\"", screen);
            // The newline and indentation are part of the dump, so the view pager must be the
            // frame layout's direct child.
            Assert.Contains("homeFrameLayout FrameLayout\n      viewpager ViewPager", screen);
            Assert.Contains("lin_TodayRate LinearLayout", screen);
        }

        // Sends the OTP to a number from the OTP screen; returns the screen.
        string SendOtp(string number)
        {
            StartToLogin();
            Run("tap text_loginotp");
            Run("type edit_loginid " + number);
            return Run("tap btn_send");
        }

        [Fact]
        public void PasswordLoginStoresTheUserAndOpensTheMainScreen()
        {
            AssertMainScreenOf(LoginAs("9800000002", "ramesh123"), "Ramesh Ghosh");
            // Password login saves the number under UserEmail, the typed password, the name, and
            // the id as a string, and the server records this device's player id.
            Assert.Equal("9800000002", Login("UserEmail"));
            Assert.Equal("ramesh123", Login("password"));
            Assert.Equal("Ramesh Ghosh", Login("UserName"));
            Assert.Equal("2", Login("UserId"));
            Assert.Equal(Device.PlayerId, StoredDeviceId("9800000002"));
        }

        [Fact]
        public void PasswordLoginRefusesEmptyFieldsAndAWrongPassword()
        {
            StartToLogin();
            // The same alert covers both fields empty and the password alone empty.
            Assert.Contains("Please Enter Phone Number and Password!", Run("tap btnLogin"));
            Run("button OK");
            Run("type edittxtloginidforgetscreen 9800000002");
            Assert.Contains("Please Enter Phone Number and Password!", Run("tap btnLogin"));
            Run("button OK");
            Run("type editexttPassword wrong");
            var screen = Run("tap btnLogin");
            Assert.StartsWith("screen: LoginActivity2", screen);
            Assert.Contains("Wrong Password. Please Enter Correct Password.", screen);
            // A refused login leaves no UserId saved.
            Assert.Null(Login("UserId"));
        }

        [Fact]
        public void ShowPasswordBoxSwitchesThePasswordInputType()
        {
            StartToLogin();
            var password = Device.View<EditText>("editexttPassword");
            Run("tap check_forget");
            // Ticking the box leaves only the plain text class. Unticking restores the password
            // variation combined with it.
            Assert.Equal(InputTypes.ClassText, password.InputType);
            Run("tap check_forget");
            Assert.Equal(InputTypes.ClassText | InputTypes.TextVariationPassword, password.InputType);
        }

        [Fact]
        public void OtpLoginSendsAnOtpCountsDownAndLogsIn()
        {
            var screen = SendOtp("9450000003");
            string otp = null;
            // The OTP is read from the server's record, so the test needs no fixed code, and the
            // logged SMS must contain the same value.
            Server.Store.Change(s => otp = s.UserByLogin("9450000003").OTP);
            Assert.Contains("OTP has been sent to 9450000003", screen);
            Assert.Contains($"SMS to 9450000003: Your OTP is {otp}", Server.Log.Last(l => l.StartsWith("SMS to 9450000003")));
            Assert.Contains("edit_otpnumber EditText", screen);
            Assert.Contains("btn_Confirm Button", screen);
            Assert.DoesNotContain("btn_send", screen);
            Run("button OK");
            // The 2.5 s wait lets the countdown move. The pattern accepts 100 to 119 seconds
            // remaining, and resend must stay hidden while it runs.
            Thread.Sleep(2500);
            screen = Run("type edit_otpnumber " + otp);
            Assert.Matches("txt_timmercount TextView \" 1[01][0-9] Seconds\"", screen);
            Assert.DoesNotContain("lin_resend", screen);
            Run("tap btn_Confirm");
            // The saved values come from the server record, including the password, which is never
            // typed on this path.
            AssertMainScreenOf(Run("deny"), "Sunil Yadav");
            Assert.Equal("9450000003", Login("UserEmail"));
            Assert.Equal("sunil123", Login("password"));
            Assert.Equal("Sunil Yadav", Login("UserName"));
            Assert.Equal("3", Login("UserId"));
            Assert.Equal(Device.PlayerId, StoredDeviceId("9450000003"));
        }

        [Fact]
        public void OtpLoginRefusesAnEmptyOrUnknownNumberAndAWrongOtp()
        {
            StartToLogin();
            Run("tap text_loginotp");
            Assert.Contains("Please Enter Phone Number!", Run("tap btn_send"));
            Run("button OK");
            Run("type edit_loginid 9111111111");
            var screen = Run("tap btn_send");
            Assert.Contains("This Mobile Number is not Registered. Please Sign Up.", screen);
            // An unregistered number leaves the send button in place, with no OTP field shown.
            Assert.Contains("btn_send Button", screen);
            Run("button OK");
            Run("type edit_loginid 9800000002");
            Run("tap btn_send");
            Run("button OK");
            // 0 does not match the sent code, so the app stays on the OTP screen.
            Run("type edit_otpnumber 0");
            screen = Run("tap btn_Confirm");
            Assert.StartsWith("screen: OTPLoginActivity", screen);
            Assert.Contains("Please Enter Correct OTP Number!", screen);
        }

        [Fact]
        public void ReturningUserGoesStraightToTheMainScreen()
        {
            LoginAs("9800000002", "ramesh123");
            // With a saved session, relaunching skips the language and login screens.
            AssertMainScreenOf(Run("relaunch"), "Ramesh Ghosh");
            Assert.Equal("2", Login("UserId"));
        }

        [Fact]
        public void ReturningUserWhoLoggedInOnAnotherDeviceMustLogInAgain()
        {
            LoginAs("9800000002", "ramesh123");
            // Changing the stored device id makes the relaunch check fail. OK then clears the
            // saved login keys and opens login.
            Server.Store.Change(s => s.UserByLogin("9800000002").DeviceId = "another-phone");
            Assert.Contains("Your DeviceId Does Not Matched!!!...Please Login The App", Run("relaunch"));
            Assert.StartsWith("screen: LoginActivity2", Run("button OK"));
            Assert.Null(Login("UserEmail"));
            Assert.Null(Login("UserId"));
        }

        [Fact]
        public void LogoutClearsTheLoginAndLanguageAndOpensTheLogin()
        {
            LoginAs("9800000001", "admin123");
            var screen = Run("menu menu_logout");
            // Logout blanks the server's device id to an empty string rather than null and removes
            // the saved language, so the language picker comes first again.
            Assert.Equal("", StoredDeviceId("9800000001"));
            Assert.Null(Login("UserId"));
            Assert.Null(Device.Preferences("Language").GetString("LanguageCodevalue", null));
            Assert.StartsWith("screen: SelectLanguageActivity", screen);
            Run("tap lin_English");
            Assert.StartsWith("screen: LoginActivity2", Run("tap btnugandalanguageOk"));
        }
    }
}
