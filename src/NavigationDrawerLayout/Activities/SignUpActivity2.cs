/*
 * Registration screen: collects member details, lets the user pick a state and then a district
 * loaded for that state, validates the form and submits it to the sign-up service. OnCreate starts
 * BindState and asks OneSignal for the device id. Picking a state triggers BindDistrict, and
 * picking a district records its DistrictId. DoSignUp runs its checks in order and stops at the
 * first failure; only when all pass does ConnectAPI build a User and send it. Both spinners carry
 * a "SELECT" placeholder at position 0, which validation uses to detect a missing choice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Newtonsoft.Json;
using Android.Widget;
using Android.OS;
using NavigationDrawerLayout.Model;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "SignUpActivityActivity")]
    public class SignUpActivity2 : Activity
    {
        private EditText reg_fullname;
        private EditText reg_number;
        private EditText reg_password;
        private EditText reg_Conpassword;
        private EditText tvAddress;
        private EditText tvUnit;
        private EditText tvFirm_Name;
        private EditText tvReference;
        private Spinner spnDistrict;
        private Spinner spnState;
        /// <summary>
        /// One wait dialog shared by the state load, the district load and the submit; each hides
        /// it on every exit path.
        /// </summary>
        ProgressDialog _progressDialog;
        private Button btnRegister;
        private TextView link_to_login;
        /// <summary>
        /// Filled asynchronously by the OneSignal callback; stays null if the form is submitted
        /// before that callback runs.
        /// </summary>
        private string DeviceId;
        private string StateName;
        /// <summary>
        /// 0 means no district chosen; the district placeholder also carries 0.
        /// </summary>
        int DistrictId;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.RegisterLayout);
            
            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);

            reg_number = FindViewById<EditText>(Resource.Id.reg_number);
            reg_fullname = FindViewById<EditText>(Resource.Id.reg_fullname);
            reg_password = FindViewById<EditText>(Resource.Id.reg_password);
            reg_Conpassword = FindViewById<EditText>(Resource.Id.reg_Conpassword);
            tvAddress = FindViewById<EditText>(Resource.Id.tvAddress);
            tvUnit = FindViewById<EditText>(Resource.Id.tvUnit);
            tvFirm_Name = FindViewById<EditText>(Resource.Id.tvFirm_Name);
            tvReference = FindViewById<EditText>(Resource.Id.tvReference);
            spnDistrict = FindViewById<Spinner>(Resource.Id.spnDistrict);
            spnState = FindViewById<Spinner>(Resource.Id.spnState);
            btnRegister = FindViewById<Button>(Resource.Id.btnRegister);
            link_to_login = FindViewById<TextView>(Resource.Id.link_to_login);
            

            Com.OneSignal.OneSignal.Current.IdsAvailable(delegate (string userId, string pushToken)
            {
                DeviceId = userId;
            });

            BindState();

            btnRegister.Click += BtnRegister_Click;
            link_to_login.Click += Link_to_login_Click;
        }

        private void Link_to_login_Click(object sender, EventArgs e)
        {
            var Login = new Intent(this, typeof(LoginActivity2));
            StartActivity(Login);
        }

        private void BtnRegister_Click(object sender, EventArgs e)
        {
            DoSignUp();
        }

        private void DoSignUp()
        {
            // Checks run in this order and only the first failing one is reported.
            if (!CommonHelperClass.IsConnectivityAvailable(this))
            {
                DialogHelper.ShowDialogAlert("Error", Constants.strNoInternet, this);
            }

            else if (string.IsNullOrEmpty(reg_fullname.Text))
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Enter  Your Name!", this);
            }
            else if (string.IsNullOrEmpty(reg_number.Text))
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Enter Your Contact No!", this);
            }
            else if (reg_number.Text.Length != 10)
            {
                // Reached when the number is not exactly 10 characters, e.g. "98765" or an
                // 11-digit number.
                DialogHelper.ShowDialogAlert("Alert", "Please Enter Your Correct Contact No!", this);
            }
            else if (string.IsNullOrEmpty(tvUnit.Text))
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Enter Your Unit or Block or Police Station!", this);
            }
             else if (StateName == "SELECT")
             {
                 // Reached only when the "SELECT" placeholder is chosen; a StateName still null
                 // because no selection has fired does not match and passes.
                 DialogHelper.ShowDialogAlert("Alert", "Select State!", this);
             }
              else if(DistrictId == 0)
             {
                 // DistrictId is 0 when the district placeholder is selected or no district was
                 // ever picked.
                 DialogHelper.ShowDialogAlert("Alert", "Select District!", this);
             }
            else
            {
                _progressDialog.Show();
                // ConnectAPI is async void, so DoSignUp returns at once; ConnectAPI hides the
                // dialog when the call finishes.
                ConnectAPI();
            }
        }
        private async void ConnectAPI()
        {
            LoginHttpServices services = new LoginHttpServices();
            User usrobj = new User();
            User user = new User();
            usrobj.UserName = reg_fullname.Text;
            // The contact number is sent both as LoginId and as PrimaryContactNo.
            usrobj.LoginId = reg_number.Text;
            usrobj.Password = reg_password.Text;
            usrobj.PrimaryContactNo = reg_number.Text;
            usrobj.DeviceId = DeviceId;
            usrobj.DistrictId = DistrictId;
            usrobj.Block = tvUnit.Text;
            usrobj.Address = tvAddress.Text;
            usrobj.FirmName = tvFirm_Name.Text;
            usrobj.Reference = tvReference.Text;

            try
            {
                user = await services.ModificationSignUpUser(usrobj);

                // A non-zero UserId marks success; the service's Msg text is shown either way.
                if (user.UserId != 0)
                {
                    _progressDialog.Hide();
                    // The login screen opens only from the callback handed to the success dialog.
                    DialogHelper.ShowDialogAlert("Success", user.Msg, this, (senderAlert, args) =>

                    {
                        var login = new Intent(this, typeof(LoginActivity2));
                        StartActivity(login);

                    });


                }
                else
                {
                    DialogHelper.ShowDialogAlert("Error", user.Msg, this);
                }
            }
            catch (Exception ex)
            {

                // On an exception, reports it with the entered number, the installed version code
                // and a fixed source label, then shows a generic message instead of the exception
                // text.
                ErrorInfoMasterViewModel errorobj = new ErrorInfoMasterViewModel();

                int versioncode = Application.Context.ApplicationContext.PackageManager.GetPackageInfo(Application.Context.ApplicationContext.PackageName, 0).VersionCode;

                errorobj.UserId = 0;
                errorobj.ErrorDescription = ex.Message;
                errorobj.MobileNo = reg_number.Text;
                errorobj.VersionCode = versioncode.ToString();
                errorobj.ErrorSource = "Mobile App :- Sign Up";

                await services.PostExceptionErrorByUser(errorobj);
                DialogHelper.ShowDialogAlert("Error", "Error occured.Please try again later!", this);


            }
            finally
            {
                _progressDialog.Hide();
            }
        }
        List<District> districts = new List<District>() { };
        /// <summary>
        /// Loads the districts of the named state, prepends the placeholder and rebinds the
        /// district spinner, so spinner positions map one to one onto the districts list, position
        /// 0 included.
        /// </summary>
        private async void BindDistrict(string statename)
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                _progressDialog.Show();
                // The fallback turns a null result into an empty list, which after the insert
                // holds only the placeholder.
                districts = await service.GetAllDistrictsByState(statename) ?? new List<District>();
                if (districts != null)
                {
                    districts.Insert(0, new District() { DistrictId = 0, DistrictName = "SELECT" });
                    string[] ArrDistricName = districts.Select(x => x.DistrictName).ToArray();
                    // Detaching before attaching keeps exactly one handler, even though this
                    // method runs on every state change.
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

        private void spnDistrict_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Position 0 yields the placeholder's DistrictId of 0.
            DistrictId = districts[e.Position].DistrictId;
        }

        List<State> states = new List<State>() { };
        /// <summary>
        /// Loads all states, prepends a "SELECT" entry and binds their names; a null result leaves
        /// the spinner empty, and an exception only hides the dialog.
        /// </summary>
        private async void BindState()
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                _progressDialog.Show();
                states = await service.GetAllStates();
                if(states != null)
                {
                    states.Insert(0, new State() { state = "SELECT" });
                    string[] ArrStateName = states.Select(x => x.state).ToArray();
                    spnState.ItemSelected += spnState_ItemSelected;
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

        private void spnState_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Every selection, the placeholder included, reloads the districts for that name.
            StateName = states[e.Position].state;
            BindDistrict(StateName);
        }
    }
}
