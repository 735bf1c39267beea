/*
 * Launcher activity that decides where a starting user goes. It reads the saved login from the
 * "Login" preferences, starts a permission fetch, and registers OneSignal handlers that play the
 * notification sound and record the payload's NotificationType in the static pushScreenName. It
 * then waits for the OneSignal device id. With no network it shows a dialog that closes the app,
 * and with no saved email it opens SelectLanguageActivity. Otherwise Checking verifies the user
 * and device with the server and routes to the screen named by pushScreenName, gated by the
 * subscription fields filled in by GetPortalMemberAmt. Because pushScreenName is static, a value
 * set by a notification persists in the process until Checking consumes it.
 */
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Widget;
using Com.OneSignal;
using Com.OneSignal.Abstractions;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using Plugin.CurrentActivity;
using System;
using System.Collections.Generic;
using System.Text;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "LannoTra", MainLauncher = true, Icon = "@drawable/potatoicon")]
    public class BaseActivity : Activity
    {
        Ringtone _ringTone;
        ISharedPreferences SR;
        Android.App.ProgressDialog _progressDialog;
        /// <summary>
        /// Static, so a NotificationType recorded by a handler is still there when a later instance
        /// runs Checking, which resets it once used.
        /// </summary>
        static String pushScreenName = "";
        String s;
        string DeviceId;
        /// <summary>
        /// Stays 0 if the permission fetch fails or returns null, which blocks the Market routes.
        /// </summary>
        decimal PortalMemberAmt;
        string UserId;
        string NotificationType;
        /// <summary>
        /// Stays false if the permission fetch fails or returns null.
        /// </summary>
        bool IsYearlySMSSubscriber;
        /// <summary>
        /// The permission fetch, started in OnCreate and awaited by Checking before routing so both
        /// subscription fields are set.
        /// </summary>
        System.Threading.Tasks.Task permission;
        /// <summary>
        /// Completed by the IdsAvailable callback so Checking can wait for a device id that was
        /// still null when it started. TrySetResult keeps repeated callbacks from throwing.
        /// </summary>
        System.Threading.Tasks.TaskCompletionSource<string> deviceIdAvailable = new System.Threading.Tasks.TaskCompletionSource<string>();
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);


            SR = GetSharedPreferences("Login", FileCreationMode.Private);
            s = SR.GetString("UserEmail", "");
            // Stored as a string and converted in GetPortalMemberAmt. An empty value makes
            // Convert.ToInt32 throw, which that method swallows.
            UserId = SR.GetString("UserId", "");

            // Started but not awaited here, so it runs alongside OneSignal setup and the login
            // check.
            permission = GetPortalMemberAmt();
            // Received notifications play the default notification sound unless it is already
            // playing, then record the screen name. Opened notifications stop the sound, open
            // SingleNotificationActivity, then record the screen name.
            OneSignal.Current.StartInit("YOUR_ONESIGNAL_APP_ID")
              .HandleNotificationReceived(
                      (handleNotificationReceived) =>
                      {
                          Android.Net.Uri uri = RingtoneManager.GetDefaultUri(RingtoneType.Notification);
                          if (_ringTone == null) _ringTone = RingtoneManager.GetRingtone(this,uri);
                          if (!_ringTone.IsPlaying) _ringTone.Play();
                          HandleNotificationReceived(handleNotificationReceived);
                      }
                  )
            .HandleNotificationOpened((result) =>
              {
                  if (_ringTone != null && _ringTone.IsPlaying) _ringTone.Stop();
                  Intent intent = new Intent(Android.App.Application.Context, typeof(SingleNotificationActivity));
                  StartActivity(intent);
                  HandleNotificationOpened(result);

              })
            .EndInit();

            // The callback may not have run yet when Checking is called below, so DeviceId can
            // still be null there.
            OneSignal.Current.IdsAvailable((userId, pushToken) =>
            {
                DeviceId = userId;
                deviceIdAvailable.TrySetResult(userId);
            }
            );

            #region Checking the Internet Connection and Credentials
            // Checks run in order: no network, then a saved email, then the first-run path.
            if (!CommonHelperClass.IsConnectivityAvailable(this))
            {
                // OK closes every activity in this task.
                DialogHelper.ShowDialogAlert("Success", Constants.strNoInternet, this, (senderAlert, args) =>
                {
                    FinishAffinity();
                });
            }
            else if (s != "")
            {
                _progressDialog.Show();
                // Async void: OnCreate returns while the check runs, with the progress dialog left
                // showing.
                Checking(s, DeviceId);
            }
            else
            {
                Intent intent = new Intent(this, typeof(SelectLanguageActivity));
                
                // NewTask is required when starting from a non-activity context and is harmless
                // here.
                intent.AddFlags(ActivityFlags.NewTask);
                intent.PutExtra("PageFlagCome", 1);
                StartActivity(intent);
            }
            #endregion
        }

        /// <summary>
        /// Sends the saved email and device id to the server, waiting for the OneSignal id if none
        /// was known yet, then waits for the permission fetch. Flag 0 is a device mismatch, which
        /// clears the saved login and sends the user to login. Flag 1 routes by pushScreenName. Any
        /// other flag only hides the progress dialog and navigates nowhere.
        /// </summary>
        private async void Checking(string s, string deviceId)
        {
            User user = new User();
            LoginHttpServices services = new LoginHttpServices();
            try
            {
                user.flag = await services.GetAsyncUserChecking(s, deviceId ?? await deviceIdAvailable.Task);
                await permission;
                if (user.flag == 0)
                {
                    SR = GetSharedPreferences("Login", FileCreationMode.Private);
                    ISharedPreferencesEditor edit = SR.Edit();
                    DialogHelper.ShowDialogAlert("Messge", "Your DeviceId Does Not Matched!!!...Please Login The App", this, (senderAlert, args) =>
                    {
                        StartActivity(new Intent(this, typeof(LoginActivity2)));
                        Finish();
                    });
                    // Runs right after the dialog is shown, not when OK is pressed, so the saved
                    // login is cleared either way.
                    edit.Clear();
                    edit.Commit();
                }
                else if (user.flag == 1)
                {
                    // Each named branch first resets pushScreenName so the route is used only
                    // once. It then opens the target when the subscription allows it, or
                    // MainActivity otherwise. Unlike the empty and unknown-name cases, the named
                    // branches do not finish this activity.
                    if (pushScreenName == "")
                    {
                        StartActivity(new Intent(this, typeof(MainActivity)));
                        Finish();
                    }
                    else if (pushScreenName == "Today")
                    {
                        pushScreenName = "";
                        if (IsYearlySMSSubscriber)
                        {
                            Intent intent = new Intent(this, typeof(SingleNotificationActivity));
                            StartActivity(intent);
                        }
                        else
                        {
                            Intent i = new Intent(this, typeof(MainActivity));
                            StartActivity(i);
                        }


                    }

                    else if (pushScreenName == "UPToday")
                    {
                        pushScreenName = "";
                        if (IsYearlySMSSubscriber)
                        {
                            Intent intent = new Intent(this, typeof(UpTodayRateActivity));
                            StartActivity(intent);
                        }
                        else
                        {
                            Intent i = new Intent(this, typeof(MainActivity));
                            StartActivity(i);
                        }
                    }
                    else if (pushScreenName == "Circular")
                    {
                        pushScreenName = "";
                        if (IsYearlySMSSubscriber)
                        {
                            Intent intent = new Intent(this, typeof(CircularActivity));
                            StartActivity(intent);
                        }
                        else
                        {
                            Intent i = new Intent(this, typeof(MainActivity));
                            StartActivity(i);
                        }
                    }
                    else if (pushScreenName == "Loading")
                    {
                        pushScreenName = "";
                        if (IsYearlySMSSubscriber)
                        {
                            Intent intent = new Intent(this, typeof(LoadingUnloadingActivity));
                            // GetRate 1 is passed so the target opens with data already requested.
                            intent.PutExtra("GetRate", 1);
                            StartActivity(intent);
                        }
                        else
                        {
                            Intent i = new Intent(this, typeof(MainActivity));
                            StartActivity(i);
                        }
                    }
                    else if (pushScreenName == "UnitWiseLoading")
                    {
                        pushScreenName = "";
                        if (IsYearlySMSSubscriber)
                        {
                            Intent intent = new Intent(this, typeof(LoadingUnLoadingUnitWiseActivity));
                            intent.PutExtra("GetRate", 1);
                            StartActivity(intent);
                        }
                        else
                        {
                            Intent i = new Intent(this, typeof(MainActivity));
                            StartActivity(i);
                        }
                    }
                    else if (pushScreenName == "UnitMarket")
                    {
                        pushScreenName = "";
                        // Opens for yearly subscribers or when PortalMemberAmt equals any of the
                        // three listed amounts. For example, an amount of 1 without a yearly
                        // subscription opens this screen but sends "Today" to MainActivity.
                        if (IsYearlySMSSubscriber || PortalMemberAmt == Convert.ToDecimal(534) || PortalMemberAmt == Convert.ToDecimal(1) || PortalMemberAmt == Convert.ToDecimal(2))
                        {
                            Intent intent = new Intent(this, typeof(UnitMarketRateActivity));
                            intent.PutExtra("GetRate", 1);
                            StartActivity(intent);
                        }
                        else
                        {
                            Intent i = new Intent(this, typeof(MainActivity));
                            StartActivity(i);
                        }
                    }
                    else if (pushScreenName == "Market")
                    {
                        // Uses only the amount check; the yearly flag alone is not enough here.
                        if (PortalMemberAmt == Convert.ToDecimal(534) || PortalMemberAmt == Convert.ToDecimal(1) || PortalMemberAmt == Convert.ToDecimal(2))
                        {
                            pushScreenName = "";
                            Intent intent = new Intent(this, typeof(AllIndiaMarketRateActivity));
                            // With GetRate 1, AllIndiaMarketRateActivity loads rates immediately
                            // without a picked date.
                            intent.PutExtra("GetRate", 1);
                            StartActivity(intent);
                        }
                        else
                        {
                            pushScreenName = "";
                            Intent i = new Intent(this, typeof(MainActivity));
                            StartActivity(i);
                        }
                    }
                    else
                    {
                        pushScreenName = "";
                        StartActivity(new Intent(this, typeof(MainActivity)));
                        Finish();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the check, such as a network error or a bad reply, sends the user
                // to login, but the saved login is kept.
                DialogHelper.ShowDialogAlert("Error", "Error occured.Please try again later!", this);
                StartActivity(new Intent(this, typeof(LoginActivity2)));
                Finish();
            }
            finally
            {
                _progressDialog.Hide();
            }
        }

        /// <summary>
        /// Fetches permission for the stored UserId and copies the amount and yearly flag from a
        /// non-null reply. A null reply leaves the defaults. Exceptions, including the conversion
        /// failure for an empty or non-numeric UserId, are swallowed with the same result.
        /// </summary>
        private async System.Threading.Tasks.Task GetPortalMemberAmt()
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();


                User user = await service.GetPermission(Convert.ToInt32(UserId));

                if (user != null)
                {
                    PortalMemberAmt = user.PortalMemberAmt;
                    IsYearlySMSSubscriber = user.IsYearlySMSSubscriber;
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
        /// Plays the sound if it is not already playing, then records NotificationType from the
        /// payload's additional data. A payload without the key clears pushScreenName, while a
        /// payload without additional data leaves the previous value. For example, "Circular" makes
        /// the next Checking run open CircularActivity for yearly subscribers.
        /// </summary>
        private void HandleNotificationReceived(OSNotification notification)
        {

            Android.Net.Uri uri = RingtoneManager.GetDefaultUri(RingtoneType.Notification);
            if (_ringTone == null) _ringTone = RingtoneManager.GetRingtone(this, uri);
            if (!_ringTone.IsPlaying) _ringTone.Play();
            Dictionary<String, Object> data = notification.payload.additionalData;
            if (data != null)
            {
                if (data.ContainsKey("NotificationType"))
                {
                    pushScreenName = Convert.ToString(data["NotificationType"]);

                }
                else
                {
                    pushScreenName = "";
                }
            }
        }
        /// <summary>
        /// Applies the same mapping as HandleNotificationReceived to an opened notification. It
        /// runs after SingleNotificationActivity has already been started.
        /// </summary>
        private void HandleNotificationOpened(OSNotificationOpenedResult result)
        {
            OSNotificationPayload payload = result.notification.payload;
            Dictionary<String, Object> additionalData = payload.additionalData;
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
    }
}
