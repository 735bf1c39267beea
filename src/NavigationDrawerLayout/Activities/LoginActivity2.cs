/*
 * Shows the sign-in screen: it reads the saved language settings, sends first-run users to
 * language selection, sets up OneSignal push handling and wires the login, sign-up and OTP links.
 * A tap on the sign-in button goes through DoLogin, which checks connectivity and the two fields
 * before ConnectAPI posts the credentials. On a nonzero UserId, ConnectAPI saves them through
 * MemStoreinfo into the "Login" preferences and opens MainActivity. Push callbacks store the
 * incoming NotificationType in the static pushScreenName, which Checking reads to pick the screen
 * to open, and an opened push also refreshes PortalMemberAmt from the profile service. One
 * _progressDialog is shown before network calls and hidden in their finally blocks.
 */
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Preferences;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using Com.OneSignal;
using Com.OneSignal.Abstractions;
using Android.Graphics;
using Android.Gms.Common;
using Android.Net;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using Android.Content.PM;
using NavigationDrawerLayout.Services;
using Android;
using Android.Support.V4.Content;
using Plugin.CurrentActivity;
using Com.OneSignal.Abstractions.Subscription;
using Android.Support.V4.App;
using Android.Support.V4.Widget;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "DORLEREX", MainLauncher = false, Icon = "@drawable/potatologo")]
    public class LoginActivity2 : Activity
    {
        /// <summary>
        /// Created once from the default ringtone URI and then reused, so both the OneSignal
        /// received callback and HandleNotificationReceived check IsPlaying on the same instance,
        /// and an opened push can stop it.
        /// </summary>
        Android.Media.Ringtone _ringTone;
        private TextView text_sighup;
        private TextView text_otp;
        private Button btn_signin;
        ProgressDialog _progressDialog;
        /// <summary>
        /// OneSignal user id, set asynchronously by the IdsAvailable callback in OnCreate; a login
        /// sent before that callback runs carries whatever this field holds at that moment, null at
        /// first.
        /// </summary>
        private string DeviceId;
        private EditText edit_loginid;
        private EditText edit_password;
        private CheckBox check_forget;
        ISharedPreferences SR;
        string s;
        int flag;
        string UserId;
        string NotificationType;
        /// <summary>
        /// Static, so a value set by a push callback outlives this activity instance; empty means
        /// no target screen, and Checking compares it with "Today", "Circular", "Loading" and
        /// "Market".
        /// </summary>
        static string pushScreenName = "";
        /// <summary>
        /// Set only by GetPortalMemberAmt; until that call succeeds it holds the decimal default 0.
        /// </summary>
        decimal PortalMemberAmt;


        public ISharedPreferences SL;
        static string LanguageCodevalue;
        private string selectlanguage;
        string MesAleart;
        /// <summary>
        /// Exported to Java so the layout's click attribute can bind to this method by name;
        /// checked shows the password as plain text, unchecked restores the masked password input
        /// type.
        /// </summary>
        [Java.Interop.Export()]
        public void Chk_Onclick(View v)
        {
            if (check_forget.Checked)
            {
                edit_password.InputType = Android.Text.InputTypes.ClassText;
            }
            else
            {
                edit_password.InputType = Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationPassword;
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SL = GetSharedPreferences("Language", FileCreationMode.Private);
            LanguageCodevalue = SL.GetString("LanguageCodevalue", "en");
            MesAleart = SL.GetString("MesAleart", "1");
            // Only "hi" and "bng" are kept as they are; any other stored code, including the "en"
            // default for a missing key, becomes "en".
            selectlanguage = LanguageCodevalue == "hi" ? "hi" : LanguageCodevalue == "bng" ? "bng" : "en";

            if (Intent.Extras != null)
            {
                // Logs every extra for debugging; GetString yields null for an extra that is not a
                // string.
                foreach (var key in Intent.Extras.KeySet())
                {
                    var value = Intent.Extras.GetString(key);
                    Log.Debug("Key: {0} Value: {1}", key, value);
                }
            }

            // Logs whether Google Play services are present and finishes the activity when the
            // device can't be supported at all.
            IsGoogleServicesAvailable();

            new LocalNotificationsService().CreateNotificationChannel();

            // MesAleart defaults to "1" when nothing is stored, so a first launch opens
            // SelectLanguageActivity with PageFlagCome 1 and finishes this activity.
            if (MesAleart == "1")
            {
                Intent intent = new Intent(this, typeof(SelectLanguageActivity));
                intent.AddFlags(ActivityFlags.NewTask);
                intent.PutExtra("PageFlagCome", 1);
                StartActivity(intent);
                Finish();
            }



            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);

            

            // Both handlers must be attached before EndInit; the received handler starts the
            // ringtone, the opened handler stops it, opens SingleNotificationActivity and records
            // the push target.
            OneSignal.Current.StartInit("YOUR_ONESIGNAL_APP_ID")
                .HandleNotificationReceived(handleNotificationReceived =>
                {
                    Android.Net.Uri notification = RingtoneManager.GetDefaultUri(RingtoneType.Ringtone);
                    if (_ringTone == null)
                        _ringTone = RingtoneManager.GetRingtone(this, notification);
                    if (!_ringTone.IsPlaying)
                        _ringTone.Play();

                    HandleNotificationReceived(handleNotificationReceived);

                }).HandleNotificationOpened(result =>
                {
                    if (_ringTone != null && _ringTone.IsPlaying)
                        _ringTone.Stop();

                    Intent intent = new Intent(Application.Context, typeof(SingleNotificationActivity));
                    StartActivity(intent);

                    HandleNotificationOpened(result);
                    // Refreshes PortalMemberAmt from the server for the user id saved in the
                    // "Login" preferences.
                    GetPortalMemberAmt();
                }).EndInit();

            
            OneSignal.Current.IdsAvailable((userId, pushToken) =>
            {
                DeviceId = userId;
            });


            GetVersion();

            // Views are looked up only after SetContentView, since FindViewById searches the
            // layout that call just set.
            SetContentView(Resource.Layout.activity_login2);

            text_sighup = FindViewById<TextView>(Resource.Id.text_sighup);
            text_otp = FindViewById<TextView>(Resource.Id.text_loginotp);

            btn_signin = FindViewById<Button>(Resource.Id.btnLogin);
            check_forget = FindViewById<CheckBox>(Resource.Id.check_forget);
            edit_password = FindViewById<EditText>(Resource.Id.editexttPassword);
            edit_loginid = FindViewById<EditText>(Resource.Id.edittxtloginidforgetscreen);


            text_sighup.Click += Text_sighup_Click;
            text_otp.Click += Text_otp_Click;
            btn_signin.Click += DoLogin;
        }

        /// <summary>
        /// Asks the server whether deviceId still belongs to login s. Flag 0 clears all saved login
        /// data, shows an alert and reopens a fresh login screen; flag 1 routes by pushScreenName,
        /// where an empty name goes to MainActivity and closes this screen while the other names
        /// open their screen on top. Any other flag only hides the progress dialog.
        /// </summary>
        private async void Checking(string s, string deviceId)
        {
            User user = new User();
            LoginHttpServices services = new LoginHttpServices();
            try
            {
                user.flag = await services.GetAsyncUserChecking(s, deviceId);
                if (user.flag == 0)
                {
                    SR = GetSharedPreferences("Login", FileCreationMode.Private);
                    var prefEditor = SR.Edit();
                    DialogHelper.ShowDialogAlert("Messge", "Your DeviceId Does Not Matched!!!...Please Login The App", this);
                    prefEditor.Clear();
                    prefEditor.Commit();
                    StartActivity(new Intent(this, typeof(LoginActivity2)));
                    Finish();
                }
                else if (user.flag == 1)
                {
                    if (pushScreenName == "")
                    {
                        StartActivity(new Intent(this, typeof(MainActivity)));
                        Finish();
                    }
                    else if (pushScreenName == "Today")
                    {
                        Intent intent = new Intent(this, typeof(SingleNotificationActivity));
                        StartActivity(intent);
                    }
                    else if (pushScreenName == "Circular")
                    {
                        Intent intent = new Intent(this, typeof(CircularActivity));
                        StartActivity(intent);
                    }
                    else if (pushScreenName == "Loading")
                    {
                        Intent intent = new Intent(this, typeof(LoadingUnloadingActivity));
                        StartActivity(intent);
                    }
                    else if (pushScreenName == "Market")
                    {
                        // For a Market push the rate screen opens with GetRate 1 only when
                        // PortalMemberAmt is exactly 534, 1 or 2; any other amount, including the
                        // default 0 before GetPortalMemberAmt has finished, sends the user to
                        // MainActivity.
                        if (PortalMemberAmt == Convert.ToDecimal(534) || PortalMemberAmt == Convert.ToDecimal(1) || PortalMemberAmt == Convert.ToDecimal(2))
                        {
                            Intent intent = new Intent(this, typeof(AllIndiaMarketRateActivity));
                            intent.PutExtra("GetRate", 1);
                            StartActivity(intent);
                        }
                        else
                        {
                            Intent intent = new Intent(this, typeof(MainActivity));

                            StartActivity(intent);
                        }

                    }
                }
            }
            catch (Exception e)
            {
                DialogHelper.ShowDialogAlert("Error", "Error occured.Please try again later!", this);
            }
            finally
            {
                _progressDialog.Hide();
            }
        }

        private void Text_otp_Click(object sender, EventArgs e)
        {
            StartActivity(new Intent(this, typeof(OTPLoginActivity)));
        }

        /// <summary>
        /// Reads the saved UserId string and converts it to int; an empty or missing value makes
        /// Convert.ToInt32 throw, which the catch absorbs, leaving PortalMemberAmt unchanged. A
        /// null profile also leaves it unchanged.
        /// </summary>
        private async void GetPortalMemberAmt()
        {
            try
            {
                MemberHttpResponce memberHttpResponce = new MemberHttpResponce();
                UserId = GetSharedPreferences("Login", FileCreationMode.Private).GetString("UserId", "");
                User user = await memberHttpResponce.GetProfileDetails(Convert.ToInt32(UserId));
                if (user != null)
                {
                    PortalMemberAmt = user.PortalMemberAmt;
                }
                else
                {

                }

            }
            catch (Exception ex)
            {
                _progressDialog.Hide();
            }
            finally
            {
                _progressDialog.Hide();
            }
        }

        /// <summary>
        /// Starts the ringtone if it is not already playing, then sets pushScreenName from the
        /// payload's NotificationType, or to empty when that key is absent; a payload with no
        /// additional data keeps the previous value.
        /// </summary>
        private void HandleNotificationReceived(OSNotification notification)
        {
            Android.Net.Uri notificationText = RingtoneManager.GetDefaultUri(RingtoneType.Ringtone);
            if (_ringTone == null)
                _ringTone = RingtoneManager.GetRingtone(this, notificationText);
            if (!_ringTone.IsPlaying)
                _ringTone.Play();


            var additionalData = notification.payload.additionalData;
            if (additionalData != null)
            {
                if (additionalData.ContainsKey("NotificationType"))
                {
                    pushScreenName = Convert.ToString(additionalData["NotificationType"]);
                }
                else
                {
                    pushScreenName = "";
                }
            }
        }

        /// <summary>
        /// Same target-screen rule as HandleNotificationReceived, applied to the payload of the
        /// notification the user opened.
        /// </summary>
        private void HandleNotificationOpened(OSNotificationOpenedResult result)
        {
            var payload = result.notification.payload;
            var additionalData = payload.additionalData;
            if (additionalData != null)
            {
                if (additionalData.ContainsKey("NotificationType"))
                {
                    pushScreenName = Convert.ToString(additionalData["NotificationType"]);
                }
                else
                {
                    pushScreenName = "";
                }
            }
        }

        /// <summary>
        /// Reads the version code and name from the package manager; a NameNotFoundException is
        /// printed to the log and otherwise ignored.
        /// </summary>
        public void GetVersion()
        {
            try
            {
                int versionCode = Application.Context.ApplicationContext.PackageManager.GetPackageInfo(Application.Context.ApplicationContext.PackageName, 0).VersionCode;
                string versionName = Application.Context.ApplicationContext.PackageManager.GetPackageInfo(Application.Context.ApplicationContext.PackageName, 0).VersionName;

            }
            catch (PackageManager.NameNotFoundException exception)
            {
                exception.PrintStackTrace();
            }

        }

        /// <summary>
        /// Checks run in order, connectivity first and then both fields non-empty; only when both
        /// pass does the progress dialog show and ConnectAPI start, and ConnectAPI hides the dialog
        /// again when it ends.
        /// </summary>
        public void DoLogin(object sender, EventArgs e)
        {

            if (!CommonHelperClass.IsConnectivityAvailable(this))
            {
                DialogHelper.ShowDialogAlert("Error", Constants.strNoInternet, this);
            }

            else if (string.IsNullOrEmpty(edit_loginid.Text) || string.IsNullOrEmpty(edit_password.Text))
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Enter Phone Number and Password!", this);
            }

            else
            {
                _progressDialog.Show();
                ConnectAPI();
            }
        }

        private async void ConnectAPI()
        {
            try
            {

                // Sends the typed login id and password with the current DeviceId and flag 1.
                User user = await new LoginHttpServices().ViaOTPLoginAsync(new User()
                {
                    LoginId = edit_loginid.Text,
                    Password = edit_password.Text,
                    DeviceId = DeviceId,
                    flag = 1
                });

                if (user != null)
                {
                    // A returned user with UserId 0 is a rejected login and the server's Msg is
                    // shown; a nonzero id is saved, MainActivity opens and this screen finishes.
                    if (user.UserId != 0)
                    {
                        MemStoreinfo(edit_loginid.Text, edit_password.Text, user.UserId, user.UserName);
                        Intent intent = new Intent(this, typeof(MainActivity));
                        StartActivity(intent);
                        Finish();
                    }
                    else
                    {

                        DialogHelper.ShowDialogAlert("Alert", user.Msg, this);
                    }
                }
                else
                {
                    // A null user from the service is reported as a network problem.
                    DialogHelper.ShowDialogAlert("Alert", "Please Check Your Connection Network. This is not work properly. Please check it...", this);
                }
            }
            catch (Exception ex)
            {
                // The exception message, the typed login id, 0 and the "LoginPage" tag are posted
                // before the generic alert is shown.
                ExceptionErrorMasterClass errorobj = new ExceptionErrorMasterClass();
                errorobj.PostError(ex.Message, edit_loginid.Text, 0, "LoginPage");
                DialogHelper.ShowDialogAlert("Error", "Error Occurred. Please Try Again Late.", this);
            }
            finally
            {
                _progressDialog.Hide();
            }

        }

        /// <summary>
        /// Writes the login id under "UserEmail", plus the password, user name and user id as
        /// strings, all trimmed, into the "Login" preferences; GetPortalMemberAmt reads UserId back
        /// from there and Checking's flag 0 branch clears the whole file. Commit writes
        /// synchronously.
        /// </summary>
        private void MemStoreinfo(string email, string password, int UserId, string UserName)
        {
            ISharedPreferences sr = GetSharedPreferences("Login", FileCreationMode.Private);
            var prefEditor = sr.Edit();
            prefEditor.PutString("UserEmail", email.Trim());
            prefEditor.PutString("password", password.ToString().Trim());
            prefEditor.PutString("UserName", UserName.ToString().Trim());
            prefEditor.PutString("UserId", UserId.ToString().Trim());
            prefEditor.Commit();
        }

        private void Text_sighup_Click(object sender, EventArgs e)
        {
            StartActivity(new Intent(this, typeof(PhoneNumberRegistrationActivity)));
        }
        /// <summary>
        /// Back closes this activity and every activity below it in the same task instead of
        /// returning to an earlier screen.
        /// </summary>
        public override void OnBackPressed()
        {
            FinishAffinity();

        }


        /// <summary>
        /// Returns true only for ConnectionResult.Success. A user-resolvable error is only logged;
        /// any other failure is logged and finishes the activity. Both failure paths return false.
        /// </summary>
        bool IsGoogleServicesAvailable()
        {
            int state = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
            if (state != ConnectionResult.Success)
            {
                if (GoogleApiAvailability.Instance.IsUserResolvableError(state))
                {
                    Log.Error("MAINACTIVITY", "SDK not installed");
                }
                else
                {
                    Log.Error("MAINACTIVITY", "This device is not supported");
                    Finish();
                }
                return false;
            }

            Android.Util.Log.Debug("MAINACTIVITY", "Google Services are available");
            return true;
        }
    }
}
