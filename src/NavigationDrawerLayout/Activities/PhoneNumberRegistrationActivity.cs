/*
 * Registers a new user by phone number. setUpLanguage first applies the saved language to the
 * activity's resources. The register button then checks connectivity and requires a number of
 * exactly 10 characters, and registrationPhoneNumber sends it to LoginHttpServices with the push
 * device id and language. A nonzero UserId in the reply opens AddressPageActivity with the number
 * and the new UserId; otherwise the server's message is shown. Failures are posted back to the
 * server along with the app's version code.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Com.OneSignal;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using System;
using System.Text;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label= "PhoneNumberRegistrationActivity")]
    public class PhoneNumberRegistrationActivity : Activity
    {
        public ISharedPreferences SL;
        /// <summary>
        /// This is static, so every instance shares the last code read. It is reread from
        /// preferences on each OnCreate.
        /// </summary>
        private static string LanguageCodevalue;
        string selectlanguage;
        Button btn_register;
        EditText reg_number;
        ProgressDialog _progressDialog;

        private string  PhoneNumber, DeviceId;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.PhoneNumberRegistrationActivity);
            setUpLanguage();
            OneSignal.Current.IdsAvailable((userId, pushToken) =>
            {
                DeviceId = userId;
            });
            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);
            btn_register = FindViewById<Button>(Resource.Id.btn_register);
            reg_number= FindViewById<EditText>(Resource.Id.reg_number);
            btn_register.Click += Btn_register_Click;

        }
        /// <summary>
        /// "hi" and "bng" map to selectlanguage as they are. Anything else, including a missing
        /// entry (which defaults to "en"), becomes "en". The locale is built from the raw stored
        /// code, so a stored "fr" sets that locale while the server is told "en".
        /// </summary>
        private void setUpLanguage()
        {
            SL = GetSharedPreferences("Language", FileCreationMode.Private);
            LanguageCodevalue = SL.GetString("LanguageCodevalue", "en");

            if (LanguageCodevalue == "hi")
            { selectlanguage = "hi"; }
            else if (LanguageCodevalue == "bng")
            { selectlanguage = "bng"; }
            else
            { selectlanguage = "en"; }

            Android.Content.Res.Resources resources = this.Resources;
            Android.Util.DisplayMetrics metrics = resources.DisplayMetrics;
            Android.Content.Res.Configuration config = resources.Configuration;
            if (LanguageCodevalue != null)
                config.SetLocale(new Java.Util.Locale(LanguageCodevalue));
            else
                config.SetLocale(new Java.Util.Locale("en"));
            // Updating the resources configuration makes later Resource.String lookups, such as
            // the validation messages below, use the chosen locale.
            resources.UpdateConfiguration(config, metrics);
        }
        private void Btn_register_Click(object sender, EventArgs e)
        {
            checkValidFields();
        }

        private void checkValidFields()
        {
            // PhoneNumber is captured before validation, so the value sent later is exactly the
            // one that passed these checks.
            PhoneNumber = reg_number.Text;
            if (!CommonHelperClass.IsConnectivityAvailable(this))
            {
 
                Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                alert.SetTitle("Internet Error");
                alert.SetMessage(Constants.strNoInternet);
                alert.SetPositiveButton("Ok", (senderAlert, args) =>
                {

                });
                Android.App.Dialog dialog = alert.Create();
                dialog.Show();
            }

            else if (string.IsNullOrEmpty(PhoneNumber))
            {
                Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                alert.SetTitle("Alert");
                alert.SetMessage(Resource.String.strerrormobileno);
                alert.SetPositiveButton("Ok", (senderAlert, args) =>
                {

                });
                Android.App.Dialog dialog = alert.Create();
                dialog.Show();
            }
            else if (PhoneNumber.Length < 10 || PhoneNumber.Length > 10)
            {
                Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                alert.SetTitle("Alert");
                alert.SetMessage(Resource.String.strvalidmobileno);
                alert.SetPositiveButton("Ok", (senderAlert, args) =>
                {

                });
                Android.App.Dialog dialog = alert.Create();
                dialog.Show();
            }
            else
            {
                registrationPhoneNumber();
            }
        }

     

        /// <summary>
        /// This is async void and is started from checkValidFields. The request object is filled
        /// before the try, so a failure while building it would not reach the error report below.
        /// </summary>
        private async void registrationPhoneNumber()
        {
            
            _progressDialog.Show();
            LoginHttpServices services = new LoginHttpServices();
            User usrobj = new User();
            User user = new User();
            usrobj.LoginId = PhoneNumber;
            usrobj.DeviceId = DeviceId;
            usrobj.PrimaryContactNo = PhoneNumber;
            usrobj.selectlanguage = selectlanguage;
            try
            {
                user = await services.UserPhoneNumberRegistration(usrobj);
                // A UserId of 0 means the registration was refused, and user.Msg explains why.
                if (user.UserId != 0)
                {

                    _progressDialog.Hide();
                    Intent intent = new Intent(this, typeof(AddressPageActivity));
                    intent.PutExtra("PhoneNumber", PhoneNumber);
                    intent.PutExtra("UserId", user.UserId);
                    StartActivity(intent);

                }
                else
                {
                    DialogHelper.ShowDialogAlert("Error", user.Msg, this);

                }
            }
            catch (Exception ex)
            {
                ErrorInfoMasterViewModel errorobj = new ErrorInfoMasterViewModel();
                // The version code of the installed package is read so the error report identifies
                // the app build.
                int versioncode = Android.App.Application.Context.ApplicationContext.PackageManager.GetPackageInfo(Android.App.Application.Context.ApplicationContext.PackageName, 0).VersionCode;
                errorobj.UserId = 0;
                errorobj.ErrorDescription = ex.Message;
                errorobj.MobileNo = reg_number.Text;
                errorobj.VersionCode = versioncode.ToString();
                errorobj.ErrorSource = "Mobile App :- Phone Number Registration Page";
                // The report is awaited inside the catch. If posting it throws, the message below
                // is skipped, but finally still hides the dialog.
                await services.PostExceptionErrorByUser(errorobj);
                DialogHelper.ShowDialogAlert("Error", "Error occured.Please try again later!", this);

            }
            finally
            {
                _progressDialog.Hide();
            }
          
        }
        /// <summary>
        /// Starts LoginActivity2 and finishes this activity instead of the default back behaviour.
        /// </summary>
        public override void OnBackPressed()
        {
            Intent dashboard = new Intent(this, typeof(LoginActivity2));

            StartActivity(dashboard);
            this.Finish(); // call this to finish the current activity

        }


     
    }
}
