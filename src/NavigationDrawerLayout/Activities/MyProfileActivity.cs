/*
 * Shows the signed-in user's profile and lets them edit and save it. The user id comes from the
 * "Login" shared preferences. ConnectAPI fetches the profile, fills the edit fields and starts
 * BindDistrict, which loads all districts into the spinner and selects the user's one, so the
 * spinner's selection handler sets DistrictId. Fields start read-only: Update unlocks them and
 * swaps the update bar for confirm and cancel, Cancel reloads from the server and locks them
 * again, and Confirm sends the edited values and locks them after a non-null reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;

using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "MyProfileActivity")]
    public class MyProfileActivity : Activity
    {
        EditText _tvDistrict, tvPinCode, _tvUserName,  tvState, _tvUserType, _tvRenewalStatus, _tvMobile, tvBlock, _tvEndDate, _tvParentMember, tvEmail, tvAddress;
        ISharedPreferences SR;
        string User, UserId, email, password,District,Block,StateName,UserName,UserEmail,Password;
        Spinner spnDistrict;
        /// <summary>
        /// Kept in the same order as the spinner's items, so a spinner position indexes straight
        /// into this list.
        /// </summary>
        List<District> districts = new List<District>();
        List<State> states = new List<State>();
        /// <summary>
        /// Written only by the spinner selection handler; Confirm sends whatever value it holds,
        /// which is the loaded district until the user picks another.
        /// </summary>
        int DistrictId;
        Button btn_Update, btn_Cancel, btn_Confirm;
        LinearLayout lin_confirm, lin_Update;
        ProgressDialog _progressDialog;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.MyProfile);

            _tvUserName = FindViewById<EditText>(Resource.Id.tvUserName);
            spnDistrict = FindViewById<Spinner>(Resource.Id.spnDistrict);
            _tvMobile = FindViewById<EditText>(Resource.Id.tvMobile);
            tvBlock = FindViewById<EditText>(Resource.Id.tvBlock);
            tvEmail = FindViewById<EditText>(Resource.Id.tvEmail);
            tvAddress = FindViewById<EditText>(Resource.Id.tvAddress);
            lin_Update = FindViewById<LinearLayout>(Resource.Id.lin_Update);
            lin_confirm = FindViewById<LinearLayout>(Resource.Id.lin_confirm);
            btn_Update = FindViewById<Button>(Resource.Id.btn_Update);
            btn_Cancel = FindViewById<Button>(Resource.Id.btn_Cancel);
            btn_Confirm = FindViewById<Button>(Resource.Id.btn_Confirm);
            tvPinCode = FindViewById<EditText>(Resource.Id.tvPinCode);

            // Every field starts disabled so the screen opens read-only until Update is tapped.
            _tvUserName.Enabled = false;
           spnDistrict.Enabled = false;
            _tvMobile.Enabled = false;
            tvBlock.Enabled = false;
            tvEmail.Enabled = false;
            tvAddress.Enabled = false;
            tvPinCode.Enabled = false;

            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);
            SR = Android.App.Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
            // A missing entry gives "", and Convert.ToInt32 on "" throws FormatException; in
            // ConnectAPI the catch absorbs it and the form stays blank.
            UserId = SR.GetString("UserId", "");

            ConnectAPI();

            btn_Cancel.Click += Btn_Cancel_Click;
            btn_Update.Click += Btn_Update_Click;
            btn_Confirm.Click += Btn_Confirm_Click;
        }

        /// <summary>
        /// Discards edits by fetching the profile again rather than restoring a local copy.
        /// ConnectAPI is async void and returns at its first await, so the lock and bar swap below
        /// happen before the reload finishes.
        /// </summary>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            ConnectAPI();
            _tvUserName.Enabled = false;
            spnDistrict.Enabled = false;
            _tvMobile.Enabled = false;
            tvBlock.Enabled = false;
            tvEmail.Enabled = false;
            tvAddress.Enabled = false;
            tvPinCode.Enabled = false;
            lin_confirm.Visibility = ViewStates.Gone;
            lin_Update.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Builds a User from the current field values and the spinner-selected DistrictId and
        /// posts it. Only a non-null reply returns the screen to read-only; a null reply or an
        /// exception leaves the fields editable with the confirm bar still showing, so the user can
        /// try again.
        /// </summary>
        private async void Btn_Confirm_Click(object sender, EventArgs e)
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                User updateuser = new User();
                // Throws FormatException if the stored id is not numeric, which skips the request
                // and lands in the catch below.
                updateuser.UserId = Convert.ToInt32(UserId);
                updateuser.UserName = _tvUserName.Text;
                updateuser.DistrictId = DistrictId;
                updateuser.Block = tvBlock.Text;
                updateuser.Address = tvAddress.Text;
                updateuser.PrimaryContactNo = _tvMobile.Text;
                updateuser.Email = tvEmail.Text;
                updateuser.UserName = _tvUserName.Text;
                updateuser.PinCode = tvPinCode.Text;
                var obj = await service.UpdateUserProfile(updateuser);
                if (obj != null)
                {
                   
                    lin_confirm.Visibility = ViewStates.Gone;
                    lin_Update.Visibility = ViewStates.Visible;
                    _tvUserName.Enabled = false;
                    spnDistrict.Enabled = false;
                    _tvMobile.Enabled = false;
                    tvBlock.Enabled = false;
                    tvEmail.Enabled = false;
                    tvAddress.Enabled = false;
                    tvPinCode.Enabled = false;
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
        /// Switches to edit mode: shows the confirm and cancel bar in place of the Update button
        /// and enables every field.
        /// </summary>
        private void Btn_Update_Click(object sender, EventArgs e)
        {

            lin_confirm.Visibility = ViewStates.Visible;
            lin_Update.Visibility = ViewStates.Gone;
            tvPinCode.Enabled = true;
            _tvUserName.Enabled = true;
            spnDistrict.Enabled = true;
            _tvMobile.Enabled = true;
            tvBlock.Enabled = true;
            tvEmail.Enabled = true;
            tvAddress.Enabled = true;
        }

        /// <summary>
        /// Fetches all districts, shows their names in the spinner and selects the one matching
        /// districtId. Setting the selection raises ItemSelected, which is how DistrictId gets its
        /// first value.
        /// </summary>
        private  async void BindDistrict(int districtId)
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                _progressDialog.Show();
                districts = await service.GetAllDistricts();
                if (districts != null)
                {

                    string[] ArrDistrictName = districts.Select(x => x.DistrictName).ToArray();
                    spnDistrict.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spnDistrict_ItemSelected);
                    var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, ArrDistrictName);
                    spnDistrict.Adapter = adapter;
                    // If no district has this id, indexing the empty result throws and the catch
                    // hides the dialog, leaving the spinner filled but at its default position.
                    District district = districts.Where(x => x.DistrictId == districtId).ToList()[0] ;
                    spnDistrict.SetSelection(districts.IndexOf(district));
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
            DistrictId = districts[e.Position].DistrictId;
        }
        /// <summary>
        /// Loads the profile for the stored UserId and fills the form. BindDistrict is not awaited,
        /// so the text fields are set while the district list is still loading.
        /// </summary>
        private  async void ConnectAPI()
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                User user = await service.GetProfileDetails(Convert.ToInt32(UserId));
                if (user != null)
                {
                    BindDistrict(user.DistrictId);    
                    _tvUserName.Text = user.UserName;
                    tvAddress.Text = user.Address;
                    tvPinCode.Text = user.PinCode;
                    _tvMobile.Text = user.PrimaryContactNo;
                    tvEmail.Text = user.Email;
                    tvBlock.Text = user.Block;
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
    }
}
