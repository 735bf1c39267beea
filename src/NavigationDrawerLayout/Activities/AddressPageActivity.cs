/*
 * Collects the address step of registration: on start it loads all states into one spinner,
 * reloads the district spinner each time a state is picked, and on Next validates network, state
 * and district before posting the unit text, district id, user id and language to the address
 * registration service. The phone number and user id arrive as intent extras and are passed on to
 * UserInfoDetailsActivity when the service returns a nonzero user id. StateName and DistrictId are
 * written by the spinner handlers and read by validation, so a valid submit needs the sequence
 * state load, state pick, district load, district pick, then Next. Failures are posted to an
 * error-logging call and shown in a dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "AddressPageActivity")]
    public class AddressPageActivity : Activity
    {
        /// <summary>
        /// Index-aligned with the district spinner rows: slot 0 is always the "SELECT" placeholder
        /// with id 0, so spnDistrict_ItemSelected can look up a district by spinner position.
        /// </summary>
        List<District> districts = new List<District>();
        /// <summary>
        /// Index-aligned with the state spinner rows, with the "SELECT" placeholder at slot 0.
        /// </summary>
        List<State> states = new List<State>();
        public ISharedPreferences SL;
        /// <summary>
        /// Static, so every instance of this activity shares the last code read by setUpLanguage.
        /// </summary>
        static string LanguageCodevalue;
        /// <summary>
        /// Normalized language sent with the registration request; only "hi", "bng" or "en".
        /// </summary>
        string selectlanguage;
        private EditText tvUnit;
        private Spinner spnDistrict;
        private Spinner spnState;
        private Button btn_next;
        string StateName;
        string Unit;
        string PhoneNumber;
        /// <summary>
        /// Stays 0 until a real district row is picked, and 0 blocks submission in
        /// checkValidFields.
        /// </summary>
        int DistrictId;
        /// <summary>
        /// Taken from the intent; 0 when the extra is absent.
        /// </summary>
        int UserId;
        #region Global Variables
        /// <summary>
        /// One dialog shared by BindState, BindDistrict and registrationAddress, so whichever
        /// finishes first hides it.
        /// </summary>
        Android.App.ProgressDialog _progressDialog;
        #endregion
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.AddressLayout);
            // Also sets selectlanguage, which registrationAddress sends to the server.
            setUpLanguage();

            PhoneNumber = Intent.GetStringExtra("PhoneNumber");
            UserId = Intent.GetIntExtra("UserId", 0);

            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);

            spnDistrict = FindViewById<Spinner>(Resource.Id.dist_spinner);
            spnState = FindViewById<Spinner>(Resource.Id.state_spinner);
            tvUnit = FindViewById<EditText>(Resource.Id.edtUnit);
            btn_next = FindViewById<Button>(Resource.Id.btn_next);
            // BindState is async void and returns at its first await, so the Next handler is
            // attached while states are still loading.
            BindState();
            btn_next.Click += Btn_next_Click;
        }

        private void Btn_next_Click(object sender, EventArgs e)
        {
            checkValidFields();
        }

        /// <summary>
        /// A null or empty unit box becomes "", so the unit is optional and never sent as null.
        /// </summary>
        private void checkValidFields()
        {
            if (string.IsNullOrEmpty(tvUnit.Text))
            {
                Unit = "";
            }
            else
            {
                Unit = tvUnit.Text;
            }
            // Only the first failing check shows a dialog, in this order: no network, placeholder
            // state, district id 0. If no state selection has fired yet, StateName is null rather
            // than "SELECT", so that check passes and the district check reports the error
            // instead.
            if (!CommonHelperClass.IsConnectivityAvailable(this))
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Internet Error");
                alert.SetMessage(Constants.strNoInternet);
                alert.SetPositiveButton("Ok", (senderAlert, args) => { });
                Dialog dialog = alert.Create();
                dialog.Show();
            }
            else if (StateName == "SELECT")
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Alert");
                alert.SetMessage(Resource.String.errorStateChoose);
                alert.SetPositiveButton("Ok", (senderAlert, args) => { });
                Dialog dialog = alert.Create();
                dialog.Show();
            }
            else if (DistrictId == 0)
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Alert");
                alert.SetMessage(Resource.String.errorDistrictChoose);
                alert.SetPositiveButton("Ok", (senderAlert, args) => { });
                Dialog dialog = alert.Create();
                dialog.Show();
            }
            else
            {
                // Fire-and-forget: the click handler returns before the request completes.
                registrationAddress();
            }
        }

        /// <summary>
        /// Sends a User built from the form fields and treats a nonzero UserId in the reply as
        /// success. A zero UserId means the server refused, and its Msg is shown. Any exception is
        /// reported to the server with the app version code and phone number, then a generic error
        /// dialog is shown. The finally block hides the progress dialog on every path, although a
        /// failure of the error report itself skips the generic dialog.
        /// </summary>
        private async void registrationAddress()
        {
            _progressDialog.Show();
            LoginHttpServices services = new LoginHttpServices();

            // usrobj is the request; user is replaced by the server's reply.
            NavigationDrawerLayout.Model.User usrobj = new Model.User();
            NavigationDrawerLayout.Model.User user = new Model.User();

            usrobj.Block = Unit;
            usrobj.DistrictId = DistrictId;
            usrobj.UserId = UserId;
            usrobj.selectlanguage = selectlanguage;
            try
            {
                user = await services.UserAddressRegistration(usrobj);

                if (user.UserId != 0)
                {
                    _progressDialog.Hide();
                    Intent intent = new Intent(this, typeof(UserInfoDetailsActivity));
                    intent.PutExtra("PhoneNumber", PhoneNumber);
                    // Forwards the id returned by the server, not the one received in the intent.
                    intent.PutExtra("UserId", user.UserId);
                    StartActivity(intent);
                }
                else
                {

                    // The progress dialog stays up here until the finally block hides it.
                    DialogHelper.ShowDialogAlert("Error", user.Msg, this);
                }
            }
            catch (Exception ex)
            {
                ErrorInfoMasterViewModel errorobj = new ErrorInfoMasterViewModel();

                // Version code of the installed package, sent so the error log shows which build
                // failed.
                var version = Application.Context.ApplicationContext
                    .PackageManager.GetPackageInfo(Application.Context.ApplicationContext.PackageName, 0).VersionCode;
                // The error record always carries user id 0, even when UserId is known.
                errorobj.UserId = 0;
                errorobj.ErrorDescription = ex.Message;
                errorobj.MobileNo = PhoneNumber;
                errorobj.VersionCode = version.ToString();
                errorobj.ErrorSource = "Mobile App :- Address Page";

                await services.PostExceptionErrorByUser(errorobj);

                DialogHelper.ShowDialogAlert("Error", "Error occured.Please try again later!", this);

            }
            finally
            {
                _progressDialog.Hide();
            }
        }

        /// <summary>
        /// Reads the "LanguageCodevalue" key from the "Language" preferences and falls back to "en"
        /// when it is missing. selectlanguage passes only "hi" and "bng" through, but the locale
        /// uses the raw stored code. For example, a stored "fr" gives selectlanguage "en" with
        /// locale "fr". UpdateConfiguration applies the locale to this activity's Resources, which
        /// later resource-string dialogs use.
        /// </summary>
        private void setUpLanguage()
        {
            SL = GetSharedPreferences("Language", FileCreationMode.Private);
            LanguageCodevalue = SL.GetString("LanguageCodevalue", "en");

            selectlanguage = (LanguageCodevalue == "hi") ? "hi" : (LanguageCodevalue == "bng") ? "bng" : "en";

            var resources = Resources;
            var metrics = this.Resources.DisplayMetrics;
            var config = resources.Configuration;
            if (LanguageCodevalue != null)
            {
                config.SetLocale(new Java.Util.Locale(LanguageCodevalue));
            }
            else
            {
                config.SetLocale(new Java.Util.Locale("en"));
            }
            resources.UpdateConfiguration(config, metrics);
        }


        /// <summary>
        /// Fetches the districts of the given state, including the literal "SELECT" when the
        /// placeholder state is picked. A null reply becomes an empty list, so the placeholder is
        /// always inserted. For example, a reply of [A(7), B(9)] becomes [SELECT(0), A(7), B(9)],
        /// and picking row 2 sets DistrictId to 9. If the fetch throws, the error is swallowed and
        /// both the list and the spinner keep their previous contents.
        /// </summary>
        private async void BindDistrict(string statename)
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                _progressDialog.Show();
                districts = await service.GetAllDistrictsByState(statename) ?? new List<District>();
                if (districts!= null)
                {
                    
                    districts.Insert(0, new District() { DistrictId = 0, DistrictName = "SELECT" });
                    string[] ArrDistricName = districts.Select(x => x.DistrictName).ToArray();
                    // Unsubscribing first means repeated calls, one per state pick, leave exactly
                    // one handler attached.
                    spnDistrict.ItemSelected -= spnDistrict_ItemSelected;
                    spnDistrict.ItemSelected += spnDistrict_ItemSelected;
                    ArrayAdapter<string> adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, ArrDistricName);
                    spnDistrict.Adapter = adapter;
                    _progressDialog.Hide();
                }
                else
                {
                    districts.Insert(0, new District() { DistrictId = 0, DistrictName = "SELECT" });
                    _progressDialog.Hide();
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
        /// Relies on districts matching the adapter currently in the spinner.
        /// </summary>
        private void spnDistrict_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            DistrictId = districts[e.Position].DistrictId;
        }

        /// <summary>
        /// Loads states once at start. On a non-null reply it inserts the placeholder row, which
        /// has only its name set, and attaches the selection handler after the list is ready. A
        /// null reply or an exception leaves the spinner empty.
        /// </summary>
        private async void BindState()
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                _progressDialog.Show();
                states = await service.GetAllStates();
                if (states != null)
                {
                    states.Insert(0, new State() { state = "SELECT"});
                    string[] ArrStateName = states.Select(x => x.state).ToArray();
                    spnState.ItemSelected +=spnState_ItemSelected;
                    ArrayAdapter<string> adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, ArrStateName);
                    spnState.Adapter = adapter;
                    _progressDialog.Hide();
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
        /// Every state selection records the name and starts a new district fetch, replacing the
        /// district list and adapter.
        /// </summary>
        private void spnState_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            StateName = states[e.Position].state;
            BindDistrict(StateName);
        }
        /// <summary>
        /// Replaces the default back behavior with a confirmation. Ok returns to LoginActivity2 and
        /// finishes this screen; Cancel keeps the user here.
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
