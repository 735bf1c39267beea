/*
 * Runs a two-step login with a one-time code. Btn_send_Click checks connectivity and a non-empty
 * login id, then SendContactNo asks LoginHttpServices to send a code to that number. On success it
 * keeps the code the server returns in OTP, swaps the id field for the code field and starts a
 * 120-second countdown. Btn_Confirm_Click calls LoginViaOTP only when the typed code equals that
 * stored OTP, so a send must succeed before a confirm can pass. A successful login stores the user
 * in the "Login" shared preferences and opens MainActivity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Com.OneSignal;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using Newtonsoft.Json;
using System;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "OTPLoginActivity")]
    public class OTPLoginActivity : Activity
    {
        EditText edit_loginid,edit_otpnumber;
        TextView txt_resend,txt_timmercount,text_timmer,text_resendmsg;
        LinearLayout lin_send, lin_confirm,lin_timmer,lin_resend;
        Button btn_send, btn_resend, btn_Confirm;
        ProgressDialog _progressDialog;
        /// <summary>
        /// DeviceId is set only by the push-notification callback in OnCreate and is null until it
        /// runs. OTP holds the code from the last successful send and is what the confirm step
        /// compares against.
        /// </summary>
        string DeviceId, OTP;
        System.Timers.Timer _timer;
        /// <summary>
        /// Counts down from 120. It is changed only inside the RunOnUiThread block in OnTimedEvent.
        /// </summary>
        int _countSeconds;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.OTPLoginActivity);
            OneSignal.Current.IdsAvailable((userId, pushToken) =>
            {
                DeviceId = userId;
            });
            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);
            edit_loginid = FindViewById<EditText>(Resource.Id.edit_loginid);
            edit_otpnumber = FindViewById<EditText>(Resource.Id.edit_otpnumber);
            lin_send = FindViewById<LinearLayout>(Resource.Id.lin_send);
            lin_confirm = FindViewById<LinearLayout>(Resource.Id.lin_confirm);
            lin_resend = FindViewById<LinearLayout>(Resource.Id.lin_resend);
            lin_timmer = FindViewById<LinearLayout>(Resource.Id.lin_timmer);
            btn_send = FindViewById<Button>(Resource.Id.btn_send);
            txt_resend = FindViewById<TextView>(Resource.Id.txt_resend);
            btn_Confirm = FindViewById<Button>(Resource.Id.btn_Confirm);
            txt_timmercount = FindViewById<TextView>(Resource.Id.txt_timmercount);
            text_resendmsg= FindViewById<TextView>(Resource.Id.text_resendmsg);
            text_timmer = FindViewById<TextView>(Resource.Id.text_timmer);
            btn_send.Click += Btn_send_Click;
            btn_Confirm.Click += Btn_Confirm_Click;
            // The resend text reuses SendContactNo, so a successful resend also restarts the
            // countdown at 120.
            txt_resend.Click += Btn_resend_Click;
        }



        /// <summary>
        /// Unlike Btn_send_Click, this does no connectivity or empty-field check. It resends to
        /// whatever the now hidden id field still holds.
        /// </summary>
        private void Btn_resend_Click(object sender, EventArgs e)
            {
            _progressDialog.Show();
            SendContactNo();
        }
        /// <summary>
        /// Checks run in order: connectivity, empty code, then an exact string match against OTP.
        /// With OTP "4821", an entry of " 4821" fails because nothing is trimmed.
        /// </summary>
        private void Btn_Confirm_Click(object sender, EventArgs e)
        {
            if (!CommonHelperClass.IsConnectivityAvailable(this))
            {
                DialogHelper.ShowDialogAlert("Error", Constants.strNoInternet, this);
            }
            else if (string.IsNullOrEmpty(edit_otpnumber.Text))
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Enter OTP Number!", this);
            }
            else if (edit_otpnumber.Text != OTP)
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Enter Correct OTP Number!", this);
            }
           
            else
            {
                _progressDialog.Show();
                LoginViaOTP();
            }
        }

        /// <summary>
        /// This is async void, so callers can't await it. The progress dialog the caller showed is
        /// hidden in finally on every path.
        /// </summary>
        private async void LoginViaOTP()
        {
            try
            {
                LoginHttpServices services = new LoginHttpServices();
                User user = await services.ViaOTPLoginAsync(new User {
                    LoginId = edit_loginid.Text,
                    Password = "",
                    OTP = edit_otpnumber.Text,
                    DeviceId = DeviceId,
                    flag = 2
                });
                // A UserId of 0 means the login was refused, and user.Msg carries the reason shown
                // to the user.
                if (user.UserId!= 0)
                {
                    // The typed login id is stored as the email, alongside the password and name
                    // the server returned. A null Password or UserName throws inside MemStoreinfo
                    // and lands in the catch block below.
                    MemStoreinfo(edit_loginid.Text, user.Password, user.UserId, user.UserName);
                    Intent intent = new Intent(this, typeof(MainActivity));
                    StartActivity(intent);

                }
                else
                {
                    DialogHelper.ShowDialogAlert("Error", user.Msg, this);
                    
                }
            }
            catch (Exception ex)
            {
                // The failure is posted to the server with the login id and a page tag before the
                // generic message appears.
                ExceptionErrorMasterClass errorobj = new ExceptionErrorMasterClass();
                errorobj.PostError(ex.Message, edit_loginid.Text, 0, "OTPLoginPage");
                DialogHelper.ShowDialogAlert("Error", "Error occured.Please try again later!", this);
            }

            finally
            {
               
                _progressDialog.Hide();
            }

        }

        private void Btn_send_Click(object sender, EventArgs e)
        {
            if (!CommonHelperClass.IsConnectivityAvailable(this))
            {
                DialogHelper.ShowDialogAlert("Error", Constants.strNoInternet, this);
            }
            else if (string.IsNullOrEmpty(edit_loginid.Text))
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Enter Phone Number!", this);
            }
            else
            {
                _progressDialog.Show();
                SendContactNo();
            }
        }
        /// <summary>
        /// On success the dialog is hidden early so the server's message dialog isn't covered. The
        /// finally block hides it again on every path.
        /// </summary>
        private async void SendContactNo()
        {
            try
            {
                string ContactNo = edit_loginid.Text;
                LoginHttpServices services = new LoginHttpServices();
                User user = await services.SendContactNo(ContactNo);
                if (user.UserId != 0)
                {
                    _progressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", user.Msg, this);
                    // OTP is saved before the views switch, so the confirm step has a value to
                    // compare against.
                    OTP = user.OTP;
                    edit_otpnumber.Visibility = ViewStates.Visible;
                    edit_loginid.Visibility = ViewStates.Gone;
                    lin_send.Visibility = ViewStates.Gone;
                    lin_confirm.Visibility = ViewStates.Visible;
                    CountdownTime();
                }
                else
                {
                    DialogHelper.ShowDialogAlert("Error", user.Msg, this);
                }
            }
            catch(Exception ex)
            {
                DialogHelper.ShowDialogAlert("Error", "Error occured.Please try again later!", this);
            }
            finally
            {
                _progressDialog.Hide();
            }
        }


        /// <summary>
        /// Writes to the private "Login" preferences file. Commit writes synchronously, so the
        /// values are in place before MainActivity starts.
        /// </summary>
        private void MemStoreinfo(string email, string password, int UserId, string UserName)
        {
            ISharedPreferences prefs = GetSharedPreferences("Login", FileCreationMode.Private);
            ISharedPreferencesEditor editor = prefs.Edit();
            editor.PutString("UserEmail", email.Trim());
            editor.PutString("password", password.ToString().Trim());
            editor.PutString("UserId", UserId.ToString().Trim());
            editor.PutString("UserName", UserName.ToString().Trim());
            editor.Commit();
        }


        /// <summary>
        /// Ticks every 1000 ms from 120, so the view shows 119 down to 0. On the 121st tick the
        /// count reaches -1, the resend row appears and the timer stops.
        /// </summary>
        private void CountdownTime()
        {
            _timer = new System.Timers.Timer();
            _timer.Interval = 1000;
            _timer.Elapsed += OnTimedEvent;
            _countSeconds = 120;
            _timer.Enabled = true;
        }

        private void OnTimedEvent(object sender, System.Timers.ElapsedEventArgs e)
        {
            RunOnUiThread(() =>
            {
                // The decrement runs on the UI thread because Elapsed fires on a pool thread. This
                // keeps the counter and the views updated together.
                _countSeconds--;
                if (_countSeconds < 0)
                {
                    SetLayoutVisibility(1);
                    _timer.Enabled = false;
                    _timer.Stop();
                }
                else if (_countSeconds >= 0)
                {
                    // Each tick reasserts the countdown views and hides the resend row in case an
                    // earlier countdown had shown it.
                    lin_timmer.Visibility = ViewStates.Visible;
                    lin_resend.Visibility = ViewStates.Gone;
                    text_timmer.Visibility = ViewStates.Visible;
                    txt_timmercount.Text = " "+_countSeconds.ToString()+" Seconds";
                }
            });
        }

        /// <summary>
        /// Swaps the countdown row for the resend row, shows the resend message and sets the resend
        /// link text.
        /// </summary>
        private void SetLayoutVisibility(int v)
        {
            lin_resend.Visibility = ViewStates.Visible;
            lin_timmer.Visibility = ViewStates.Gone;
            text_resendmsg.Visibility = ViewStates.Visible;
            txt_resend.Text = "If you not receive OTP then   Please Resend It";
        }
    }
}
