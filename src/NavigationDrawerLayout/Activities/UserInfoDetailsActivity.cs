/*
 * Collects a name and password for a user whose phone number and UserId arrive in the intent, and
 * submits them as registration details. The save button runs checkValidFields, which stops at the
 * first failing check (connectivity, then name, then password). Only when all checks pass does it
 * call registrationUserDetails. A non-zero UserId in the reply counts as success and leads on to
 * LoginActivity2; every other outcome leaves the user here with an error dialog.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "UserInfoDetailsActivity")]
    public class UserInfoDetailsActivity : Activity
    {
        private EditText txtUsername;
        private EditText txtPassword;
        private Button btn_save;
        string PhoneNumber;
        int UserId;
        #region Global Variables
        Android.App.ProgressDialog _progressDialog;
        #endregion
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_userdetails_page);

            PhoneNumber = Intent.GetStringExtra("PhoneNumber");
            // Defaults to 0 when the extra is missing, and that value is sent unchanged in the
            // request.
            UserId = Intent.GetIntExtra("UserId", 0);

            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);

            txtUsername = FindViewById<EditText>(Resource.Id.txtUsername);
            txtPassword = FindViewById<EditText>(Resource.Id.txtPassword);
            btn_save = FindViewById<Button>(Resource.Id.btn_save);
            btn_save.Click += Btn_save_Click;
        }

        private void Btn_save_Click(object sender, EventArgs e)
        {
            checkValidFields();
        }

        private void checkValidFields()
        {
            // Connectivity is checked first, so an offline user sees only the internet alert, even
            // when fields are empty.
            if (!CommonHelperClass.IsConnectivityAvailable(this))
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Internet Error");
                alert.SetMessage(Constants.strNoInternet);
                alert.SetPositiveButton("Ok", (senderAlert, args) => { });
                Dialog dialog = alert.Create();
                dialog.Show();
            }
            else if (string.IsNullOrEmpty(txtUsername.Text))
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Alert");
                alert.SetMessage("Please Enter Your Name!");
                alert.SetPositiveButton("Ok", (senderAlert, args) => { });
                Dialog dialog = alert.Create();
                dialog.Show();
            }
            else if (string.IsNullOrEmpty(txtPassword.Text))
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Alert");
                alert.SetMessage("Please Enter Your Password!");
                alert.SetPositiveButton("Ok", (senderAlert, args) => { });
                Dialog dialog = alert.Create();
                dialog.Show();
            }
            else
            {
                registrationUserDetails();
            }
        }

        /// <summary>
        /// Sends the phone number, UserId, name and password as one User object. The progress
        /// dialog stays up until finally, whichever way the call ends.
        /// </summary>
        private async void registrationUserDetails()
        {
            _progressDialog.Show();
            LoginHttpServices services = new LoginHttpServices();

            User usrobj = new User();
            // This placeholder is replaced by the service result before anything reads it.
            User user = new User();

            usrobj.UserId = UserId;
            usrobj.LoginId = PhoneNumber;
            usrobj.UserName = txtUsername.Text;
            usrobj.Password = txtPassword.Text;
            try
            {
                // A null reply would throw at user.UserId below and be handled by the catch like
                // any other failure.
                user = await services.UserDetailsRegistration(usrobj);

                if (user.UserId != 0)
                {
                    _progressDialog.Hide();
                    // Navigation waits for the user to tap OK on the success dialog, which shows
                    // the server's message.
                    DialogHelper.ShowDialogAlert("Success", user.Msg, this, (senderAlert, args) =>
                    {
                        Intent intent = new Intent(this, typeof(LoginActivity2));
                        StartActivity(intent);
                        Finish();
                    });
                }
                else
                {

                    DialogHelper.ShowDialogAlert("Error", user.Msg, this);
                }
            }
            catch (Exception ex)
            {
                ExceptionErrorMasterClass errorobj = new ExceptionErrorMasterClass();
                // Logs the exception message with the phone number and this page's label before
                // showing a generic error.
                errorobj.PostError(ex.Message, PhoneNumber, 0, "User Details Page");
                DialogHelper.ShowDialogAlert("Error", "Error occured.Please try again later!", this);

            }
            finally
            {
                // Runs after success, a rejected reply and exceptions alike; on success it repeats
                // the earlier Hide.
                _progressDialog.Hide();
            }
        }

        /// <summary>
        /// Back asks for confirmation. Cancel keeps the user on this page, while Ok drops the
        /// entered details and returns to LoginActivity2.
        /// </summary>
        public override void OnBackPressed()
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetTitle("Alert");
            alert.SetMessage(Resource.String.msgChouseregisterAgain);
            alert.SetPositiveButton("Ok", (senderAlert, args) =>
            {
                Intent intent = new Intent(this, typeof(LoginActivity2));
                StartActivity(intent);
                Finish();
            });
            alert.SetNegativeButton("Cancel", (senderAlert, args) => { });
            Dialog dialog = alert.Create();
            dialog.Show();
        }
    }
}
