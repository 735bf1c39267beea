/*
 * Shows, creates and edits the signed-in user's business profile on one screen, loading it by the
 * user id stored in the "Login" shared preferences. Loading fills the supplier, state and district
 * spinners from the member service and switches the form to read-only when a profile exists.
 * Selecting a state triggers a district reload, which sets DistrictId. Update unlocks the fields,
 * and Confirm or Save validates them, builds a BusinessProfileViewModel and posts it before
 * reloading. A picked image is scaled, JPEG-encoded and kept as Base64 for the next save. Several
 * async loaders share one progress dialog, and whichever finishes first hides it.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using NavigationDrawerLayout.Helper;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using String = System.String;

namespace NavigationDrawerLayout.Activities
{
    /// <summary>
    /// Also acts as the click listener for the supplier-type dialog's Ok and Cancel buttons and for
    /// its checkable items, passing itself to AlertDialog.Builder.
    /// </summary>
    [Activity(Label = "BusinessProfileActivity")]
    public class BusinessProfileActivity : Activity , IDialogInterfaceOnClickListener, IDialogInterfaceOnMultiChoiceClickListener
    {
        EditText tvUserName;
        EditText tvcompanyName;
        EditText tvEstablishment;
        EditText tvCity;
        EditText tvUnit;
        EditText tvMobile;
        EditText tvEmail;
        EditText tvpassword;
        EditText tvConpassword;
        EditText tvGst;
        EditText tvturnover;
        Button btn_Save;
        Button btn_Cancel;
        Button btn_Confirm;
        Button btn_Update;
        TextView tvSupplierType;
        Spinner spnSupplier;
        Spinner spnDistrict;
        Spinner spnState;

        LinearLayout lin_confirm;
        LinearLayout lin_Update;
        LinearLayout lin_Pass;
        LinearLayout lin_ConPass;

        /// <summary>
        /// Preferences file "Login", read once in OnCreate for "UserId" and "UserEmail".
        /// </summary>
        public ISharedPreferences SR;


        /// <summary>
        /// Name of the state selected in spnState; "SELECT" while the placeholder row is chosen,
        /// and SaveProfile rejects both that and "".
        /// </summary>
        string StateName = "";
        /// <summary>
        /// Holds the "UserEmail" preference despite its name; it is only passed to the error
        /// logger.
        /// </summary>
        string MobileNo;
        /// <summary>
        /// Id of the loaded profile, sent with every save; stays 0 until GetBusinessProfile finds
        /// an existing profile.
        /// </summary>
        int BusinessPrifileId = 0;
        /// <summary>
        /// District id of the current spinner row; 0 means the "SELECT" placeholder and fails
        /// validation.
        /// </summary>
        int DistrictId = 0;
        int checkedSupplierCount = 0;
        /// <summary>
        /// Checked state for each row of the supplier-type dialog, sized to ArrSupplierTypeName
        /// when suppliers load.
        /// </summary>
        bool[] itemselected;
        /// <summary>
        /// Names shown both in spnSupplier and in the multi-choice dialog, in the same order as
        /// supplierTypes so one index addresses both.
        /// </summary>
        string[] ArrSupplierTypeName = new string[] { "Select" };
        string supplier;
        List<SupplierType> supplierTypes = new List<SupplierType>();
        List<District> districts = new List<District>();
        List<State> states = new List<State>();
        ImageView business_image;
        /// <summary>
        /// Set from the loaded profile or from the most recently checked dialog item; SaveProfile
        /// requires it to be non-empty.
        /// </summary>
        string SupplierType;
        /// <summary>
        /// Supplier type names currently chosen, joined with ", " into tvSupplierType before
        /// saving.
        /// </summary>
        public List<string> SupplierName = new List<string>();

        string UserId;
        /// <summary>
        /// File name sent with each save; it keeps the loaded profile's value, as nothing here
        /// replaces it when a new image is picked.
        /// </summary>
        string ProfilePictureName = "";
        bool isGrantedPermission = false;
        List<FileUploadModel> files = new List<FileUploadModel>();
        string BusinessProfileId;
        private ProgressDialog _progressDialog;
        /// <summary>
        /// Base64 of the most recently picked image as a JPEG; empty until an image is chosen, and
        /// sent as ProfilePicture on save.
        /// </summary>
        String base64String = "";
        /// <summary>
        /// Last scaled bitmap produced by ProcessSelectedImages; it is the image shown in
        /// business_image.
        /// </summary>
        Bitmap bit;
        /// <summary>
        /// Used both as the permission request code and as the request code for the image picker.
        /// </summary>
        private const int REQUEST_PERMISSION_CODE = 1000;
        /// <summary>
        /// Records whether the first requested permission, ReadExternalStorage, was granted and
        /// shows a toast either way; an empty result array counts as not granted.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            switch (requestCode)
            {
                case REQUEST_PERMISSION_CODE:
                    if (grantResults.Length > 0 && grantResults[0] == Android.Content.PM.Permission.Granted)
                    {
                        Toast.MakeText(this, "Granted", ToastLength.Short).Show();
                        isGrantedPermission = true;
                    }
                    else
                    {
                        Toast.MakeText(this, "Not Granted", ToastLength.Short).Show();
                        isGrantedPermission = false;
                    }
                    break;

            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Every FindViewById below depends on this layout having been set first.
            SetContentView(Resource.Layout.activity_business_profile);
            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);

            // UserId defaults to "" when missing, so Convert.ToInt32 in the loaders then throws
            // and their catch blocks take over.
            SR = Android.App.Application.Context.GetSharedPreferences("Login", FileCreationMode.Private);
            UserId = SR.GetString("UserId", "");
            MobileNo = SR.GetString("UserEmail", "");


            tvUserName = FindViewById<EditText>(Resource.Id.tvUserName);
            tvcompanyName = FindViewById<EditText>(Resource.Id.tvcompanyName);
            tvEstablishment = FindViewById<EditText>(Resource.Id.tvEstablishment);
            spnDistrict = FindViewById<Spinner>(Resource.Id.spnDistrict);
            spnState = FindViewById<Spinner>(Resource.Id.spnState);
            tvCity = FindViewById<EditText>(Resource.Id.tvCity);
            tvUnit = FindViewById<EditText>(Resource.Id.tvUnit);
            tvMobile = FindViewById<EditText>(Resource.Id.tvMobile);
            tvEmail = FindViewById<EditText>(Resource.Id.tvEmail);
            tvpassword = FindViewById<EditText>(Resource.Id.tvpassword);
            tvConpassword = FindViewById<EditText>(Resource.Id.tvConpassword);
            tvGst = FindViewById<EditText>(Resource.Id.tvGst);
            tvturnover = FindViewById<EditText>(Resource.Id.tvturnover);
            tvSupplierType = FindViewById<TextView>(Resource.Id.tvSupplierType);
            business_image = FindViewById<ImageView>(Resource.Id.businesss_image);
            lin_Update = FindViewById<LinearLayout>(Resource.Id.lin_Update);
            lin_confirm = FindViewById<LinearLayout>(Resource.Id.lin_confirm);
            lin_Pass = FindViewById<LinearLayout>(Resource.Id.lin_Pass);
            lin_ConPass = FindViewById<LinearLayout>(Resource.Id.lin_ConPass);


            btn_Save = FindViewById<Button>(Resource.Id.btn_Save);
            btn_Cancel = FindViewById<Button>(Resource.Id.btn_Cancel);
            btn_Confirm = FindViewById<Button>(Resource.Id.btn_Confirm);
            btn_Update = FindViewById<Button>(Resource.Id.btn_Update);
            spnSupplier = FindViewById<Spinner>(Resource.Id.spnSupplier);


            StateName = "";
            DistrictId = 0;

            // Runtime permissions exist only from API 23. The request is made only when neither
            // storage permission is held; otherwise the flag is set directly.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                if (CheckSelfPermission(Android.Manifest.Permission.WriteExternalStorage) != Android.Content.PM.Permission.Granted &&
               CheckSelfPermission(Android.Manifest.Permission.ReadExternalStorage) != Android.Content.PM.Permission.Granted)
                {
                    RequestPermissions(new string[]
                    {
                            Android.Manifest.Permission.ReadExternalStorage, Android.Manifest.Permission.WriteExternalStorage
                   }, REQUEST_PERMISSION_CODE);
                }
                else
                    isGrantedPermission = true;


            }
            // Password rows stay hidden in every state of this screen; saves send an empty
            // password.
            lin_Pass.Visibility = ViewStates.Gone;
            lin_ConPass.Visibility = ViewStates.Gone;
            // Fills the supplier spinner with no preselection at once. GetBusinessProfile binds it
            // again with the loaded type if a profile exists.
            BindSupplier("");
            GetBusinessProfile();

            // ShowDialog(0) reaches OnCreateDialog case 0; Activity caches the dialog, so it is
            // built from the arrays as they stand at first opening.
            tvSupplierType.Click += delegate { ShowDialog(0); };

            btn_Save.Click += Btn_Save_Click;
            btn_Update.Click += Btn_Update_Click;
            btn_Cancel.Click += Btn_Cancel_Click;
            btn_Confirm.Click += Btn_Confirm_Click;

            // Opens a chooser for any content type; the result arrives in OnActivityResult, which
            // handles both a single Uri and ClipData.
            business_image.Click += delegate
            {
                Intent intent = new Intent();
                intent.SetType("*/*");
                intent.PutExtra(Intent.ExtraAllowMultiple, false);
                intent.SetAction(Intent.ActionGetContent);
                StartActivityForResult(Intent.CreateChooser(intent, "Select photos"), BusinessProfileActivity.REQUEST_PERMISSION_CODE);
            };
        }

        /// <summary>
        /// Confirm (edit mode) and Save (new profile) both go through the same validation in
        /// SaveProfile.
        /// </summary>
        private void Btn_Confirm_Click(object sender, EventArgs e)
        {
            if (base64String == "" || base64String == null)
            {
                ProfilePictureName = ProfilePictureName;
            }
            SaveProfile();
        }

        /// <summary>
        /// Reloading from the server replaces any edits with the stored values and makes the fields
        /// read-only again.
        /// </summary>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            GetBusinessProfile();
            lin_confirm.Visibility = ViewStates.Gone;
            lin_Update.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Enters edit mode by showing the Confirm/Cancel row, hiding Update and enabling every
        /// input, including the image picker.
        /// </summary>
        private void Btn_Update_Click(object sender, EventArgs e)
        {
            lin_confirm.Visibility = ViewStates.Visible;
            lin_Update.Visibility = ViewStates.Gone;
            lin_Pass.Visibility = ViewStates.Gone;
            lin_ConPass.Visibility = ViewStates.Gone;
            tvUserName.Enabled = true;
            tvcompanyName.Enabled = true;
            tvEstablishment.Enabled = true;
            spnState.Enabled = true;
            spnDistrict.Enabled = true;
            tvCity.Enabled = true;
            tvUnit.Enabled = true;
            tvMobile.Enabled = true;
            tvEmail.Enabled = true;
            tvpassword.Enabled = true;
            tvGst.Enabled = true;
            tvturnover.Enabled = true;
            tvSupplierType.Enabled = true;
            business_image.Enabled = true;
        }

        // GET BUSINESS PROFILE BY USERID
        private async void GetBusinessProfile()
        {
            try
            {
                BusinessProfileViewModel BusinessObj = new BusinessProfileViewModel();
                LoginHttpServices services = new LoginHttpServices();
                BusinessObj = await services.GetBusinessProfile(Convert.ToInt32(UserId));
                // Glide is told to skip both memory and disk cache and gets a signature from the
                // current millisecond, so the profile picture at the same path is fetched again
                // rather than taken from a cache.
                Com.Bumptech.Glide.Request.RequestOptions requestOptions = new Com.Bumptech.Glide.Request.RequestOptions();
                requestOptions.Apply(Com.Bumptech.Glide.Request.RequestOptions.SkipMemoryCacheOf(true))
                    .Apply(Com.Bumptech.Glide.Request.RequestOptions.DiskCacheStrategyOf(Com.Bumptech.Glide.Load.Engine.DiskCacheStrategy.None))
                    .Apply(Com.Bumptech.Glide.Request.RequestOptions.SignatureOf(new Com.Bumptech.Glide.Signature.ObjectKey(DateTime.Now.Millisecond)));
                // A non-zero id means a saved profile exists, so the screen shows read-only mode
                // with the Update button instead of Save.
                if (BusinessObj.BusinessProfileId != 0)
                {
                    spnSupplier.Visibility = ViewStates.Gone;
                    tvSupplierType.Visibility = ViewStates.Visible;
                    lin_Pass.Visibility = ViewStates.Gone;
                    lin_ConPass.Visibility = ViewStates.Gone;
                    lin_confirm.Visibility = ViewStates.Gone;
                    lin_Update.Visibility = ViewStates.Visible;
                    btn_Save.Visibility = ViewStates.Gone;
                    btn_Update.Visibility = ViewStates.Visible;
                    tvUserName.Enabled = false;
                    tvcompanyName.Enabled = false;
                    tvEstablishment.Enabled = false;
                    spnDistrict.Enabled = false;
                    spnState.Enabled = false;
                    tvCity.Enabled = false;
                    tvUnit.Enabled = false;
                    tvMobile.Enabled = false;
                    tvEmail.Enabled = false;
                    tvpassword.Enabled = false;
                    tvGst.Enabled = false;
                    tvturnover.Enabled = false;
                    tvSupplierType.Enabled = false;
                    business_image.Enabled = false;
                    // Both binders are async and return at their first await, so the text fields
                    // below are filled before the spinners finish loading.
                    BindSupplier(BusinessObj.SupplierType);
                    // Passes the stored district so that, once the state is selected, BindDistrict
                    // can preselect it.
                    BindState(BusinessObj.State, BusinessObj.DistrictId);
                    BusinessPrifileId = BusinessObj.BusinessProfileId;
                    tvUserName.Text = BusinessObj.Name;
                    tvcompanyName.Text = BusinessObj.CompanyName;
                    tvEstablishment.Text = BusinessObj.Establishment;
                    tvCity.Text = BusinessObj.City;
                    tvUnit.Text = BusinessObj.Unit;
                    tvMobile.Text = BusinessObj.Mobile;
                    tvEmail.Text = BusinessObj.Email;
                    tvpassword.Text = BusinessObj.Password;
                    tvGst.Text = BusinessObj.GSTNumber;
                    tvturnover.Text = BusinessObj.TurnOver;
                    tvSupplierType.Text = BusinessObj.SupplierType;
                    Com.Bumptech.Glide.Glide.With(this.ApplicationContext).AsBitmap()
                     .Load(BusinessObj.ProfilePicturePath).Apply(requestOptions).Into(business_image);
                    supplier = BusinessObj.SupplierType;
                    SupplierType = BusinessObj.SupplierType;
                    // Reverses the ", " join done by ConcatenateCheckBoxListItems; for example
                    // "Steel, Cement" becomes ["Steel", "Cement"].
                    SupplierName = BusinessObj.SupplierType.Split(", ").ToList();
                    ProfilePictureName = BusinessObj.ProfilePictureName;
                }
                else
                    BindState(StateName, DistrictId);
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

        private void Btn_Save_Click(object sender, EventArgs e)
        {
            SaveProfile();
        }

        /// <summary>
        /// Rebuilds tvSupplierType from SupplierName first, since BusinessProfileSave reads the
        /// supplier list from that view. It then checks the fields in a fixed order and shows an
        /// alert only for the first failure; saving starts only if all checks pass.
        /// </summary>
        private void SaveProfile()
        {
            supplier = ConcatenateCheckBoxListItems();
            if (tvUserName.Text == "" || tvUserName.Text == null)
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Enter Name!", this);
            }
            else if (tvcompanyName.Text == "" || tvcompanyName.Text == null)
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Enter Company Name!", this);
            }
            else if (tvEstablishment.Text != "" && tvEstablishment.Text.Length < 4)
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Enter Valid Establishment or Year!", this);
            }
            else if (SupplierType == "" || SupplierType == null)
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Select  Supplier Type!", this);
            }
            else if (StateName == "" || StateName == "SELECT")
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Select State!", this);
            }
            else if (DistrictId == 0)
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Select District!", this);
            }
            else if (tvCity.Text == "" || tvCity.Text == null)
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Enter City!", this);
            }
            else if (tvMobile.Text == "" || tvMobile.Text == null)
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Enter Mobile Number!", this);
            }
            else if (tvMobile.Text.Length < 10)
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Enter Valid Mobile Number!", this);
            }
            else
            {
                BusinessProfileSave();
            }
        }

        /// <summary>
        /// Builds the request from the views and the selection fields; the id decides which profile
        /// it refers to, 0 before one exists. A non-null reply message is shown and the profile is
        /// reloaded, which returns the form to read-only mode. A null reply shows a generic alert,
        /// and an exception is posted to the error service along with the user id.
        /// </summary>
        private async void BusinessProfileSave()
        {
            BusinessProfileViewModel obj = new BusinessProfileViewModel();
            LoginHttpServices services = new LoginHttpServices();
            obj.Name = tvUserName.Text;
            obj.CompanyName = tvcompanyName.Text;
            obj.Establishment = tvEstablishment.Text;
            obj.SupplierType = tvSupplierType.Text;
            obj.State = StateName;
            obj.DistrictId = DistrictId;
            obj.City = tvCity.Text;
            obj.Unit = tvUnit.Text;
            obj.Mobile = tvMobile.Text;
            obj.Email = tvEmail.Text;
            // Password is always sent empty; this screen does not edit it.
            obj.Password = "";
            obj.GSTNumber = tvGst.Text;
            obj.TurnOver = tvturnover.Text;
            obj.CreateBy = UserId;
            obj.BusinessProfileId = BusinessPrifileId;
            // Empty unless an image was picked during this screen's lifetime.
            obj.ProfilePicture = base64String;
            obj.ProfilePictureName = ProfilePictureName;
            try
            {
                _progressDialog.Show();

                string Msg = await services.SaveBusinessProfile(obj);
                if (Msg != null)
                {
                    _progressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", Msg, this);
                    GetBusinessProfile();
                }
                else
                {
                    _progressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", "Something is Wrong! Try again!", this);
                }
            }
            catch (Exception ex)
            {
                ExceptionErrorMasterClass errorobj = new ExceptionErrorMasterClass();
                errorobj.PostError(ex.Message, MobileNo, Convert.ToInt32(UserId), "Business Profile Add Edit");
                DialogHelper.ShowDialogAlert("Error", "Error occured.Please try again later!", this);

            }
            finally
            {
                _progressDialog.Hide();
            }
        }

        /// <summary>
        /// Writes the joined names into tvSupplierType as well as returning them; an empty
        /// SupplierName gives "".
        /// </summary>
        string ConcatenateCheckBoxListItems()
        {
            // Concatenate the items to one string
            string result = "";
            result = String.Join(", ", SupplierName.ToArray());
            tvSupplierType.Text = result;
            return result;
        }

        /// <summary>
        /// Loads all supplier types into spnSupplier and the dialog arrays, then selects the row
        /// whose name equals SupplierTypeName exactly. If no row matches, indexing the empty result
        /// throws and the catch only hides the progress dialog.
        /// </summary>
        private async void BindSupplier(string SupplierTypeName)
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                _progressDialog.Show();
                supplierTypes = await service.GetAllSuppliers();

                if (supplierTypes != null)
                {

                    ArrSupplierTypeName = supplierTypes.Select(x => x.SupplierTypeName).ToArray();
                    // All false after each load, so the dialog opens with no rows checked.
                    itemselected = new bool[ArrSupplierTypeName.Length];
                    spnSupplier.ItemSelected += _spnSupplier_ItemSelected;
                    var adapter = new ArrayAdapter<String>
                        (this, global::Android.Resource.Layout.SimpleSpinnerItem, ArrSupplierTypeName);
                    spnSupplier.Adapter = adapter;
                    if (SupplierTypeName != "" && SupplierTypeName != null)
                    {
                        NavigationDrawerLayout.Model.SupplierType supplierType = supplierTypes.Where(x => x.SupplierTypeName == SupplierTypeName).ToList()[0];
                        // The spinner rows come from supplierTypes in order, so the list index is
                        // the spinner position.
                        spnSupplier.SetSelection(supplierTypes.IndexOf(supplierType));

                    }
                    _progressDialog.Hide();

                }

            }
            catch (Exception)
            {

                _progressDialog.Hide();
            }
            finally
            {
                _progressDialog.Hide();
            }
        }
        private void _spnSupplier_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
        }

        /// <summary>
        /// Loads the districts of one state, puts a "SELECT" row with id 0 at position 0, binds
        /// them to spnDistrict and selects the row whose id equals DistrictId when it is non-zero.
        /// A null service result becomes an empty list, so the placeholder is still added.
        /// </summary>
        private async void BindDistrict(string statename, int DistrictId)
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                _progressDialog.Show();
                districts = await service.GetAllDistrictsByState(statename) ?? new List<District>();

                if (districts != null)
                {
                    // The placeholder keeps list indices equal to spinner positions, so
                    // spnDistrict_ItemSelected can index districts directly.
                    districts.Insert(0, new District()
                    {
                        DistrictId = 0,
                        DistrictName = "SELECT"
                    });
                    string[] ArrDistricName = districts.Select(x => x.DistrictName).ToArray();
                    // Removing before adding keeps a single handler attached even though this runs
                    // on every state change.
                    spnDistrict.ItemSelected -= spnDistrict_ItemSelected;
                    spnDistrict.ItemSelected += spnDistrict_ItemSelected;
                    var adapter = new ArrayAdapter<String>
                        (this, global::Android.Resource.Layout.SimpleSpinnerItem, ArrDistricName);
                    spnDistrict.Adapter = adapter;
                    if (DistrictId != 0)
                    {
                        // If the id is not among this state's districts, the empty result's [0]
                        // throws and the catch only hides the dialog.
                        NavigationDrawerLayout.Model.District district = districts.Where(x => x.DistrictId == DistrictId).ToList()[0];
                        spnDistrict.SetSelection(districts.IndexOf(district));

                    }

                    _progressDialog.Hide();

                }
                else
                {
                    districts.Insert(0, new District()
                    {
                        DistrictId = 0,
                        DistrictName = "SELECT"
                    });
                    _progressDialog.Hide();
                }

            }
            catch (Exception)
            {

                _progressDialog.Hide();
            }
            finally
            {
                _progressDialog.Hide();
            }
        }
        /// <summary>
        /// Position 0 is the placeholder, so choosing it resets DistrictId to 0 and SaveProfile
        /// then asks for a district.
        /// </summary>
        private void spnDistrict_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            DistrictId = districts[e.Position].DistrictId;
        }

        /// <summary>
        /// Stores districtid before the async work so that the state selection handler, which
        /// reloads districts, passes it on for preselection. Loads all states, puts "SELECT" first
        /// and selects statename when given.
        /// </summary>
        private async void BindState(string statename, int districtid)
        {
            DistrictId = districtid;
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                _progressDialog.Show();
                states = await service.GetAllStates();

                if (states != null)
                {
                    // The placeholder has no other fields set; its name "SELECT" is what
                    // SaveProfile rejects.
                    states.Insert(0, new State()
                    {
                        state = "SELECT"
                    });
                    string[] ArrStateName = states.Select(x => x.state).ToArray();
                    spnState.ItemSelected += spnState_ItemSelected;
                    var adapter = new ArrayAdapter<String>
                        (this, global::Android.Resource.Layout.SimpleSpinnerItem, ArrStateName);
                    spnState.Adapter = adapter;

                    if (statename != "" && statename != null)
                    {
                        // As with districts, a state name that is not in the list makes [0] throw,
                        // and the catch only hides the dialog.
                        NavigationDrawerLayout.Model.State state = states.Where(x => x.state == statename).ToList()[0];
                        spnState.SetSelection(states.IndexOf(state));

                    }

                    _progressDialog.Hide();

                }

            }
            catch (Exception)
            {
                _progressDialog.Hide();
            }
            finally
            {
                _progressDialog.Hide();
            }
        }
        /// <summary>
        /// Fires for the initial selection too, so every state change, including the preselection
        /// from a loaded profile, reloads districts with the current DistrictId.
        /// </summary>
        private void spnState_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            StateName = states[e.Position].state;
            BindDistrict(StateName, DistrictId);
        }


        /// <summary>
        /// Builds the multi-choice supplier dialog for id 0 with this activity as button and item
        /// listener; other ids get no dialog.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {
                case 0:
                    return new
                    AlertDialog.Builder(this)
                    .SetIcon(Resource.Drawable.buyer_notifications_icon)
                    .SetTitle("Select Supplier Type")
                    .SetPositiveButton("Ok", this)
                    .SetNegativeButton("Cancel", this)
                    .SetMultiChoiceItems(ArrSupplierTypeName, itemselected, this)
                     .Create();
            }
            return null;
        }

        /// <summary>
        /// Runs for Ok and Cancel alike. Both end by rewriting tvSupplierType from SupplierName, so
        /// item changes already made remain after Cancel.
        /// </summary>
        public void OnClick(IDialogInterface dialog, [GeneratedEnum] int which)
        {
            if (which == (int)DialogButtonType.Positive)
                Toast.MakeText(this, "OK Clicked", ToastLength.Short).Show();
            else if (which == (int)DialogButtonType.Negative)
                Toast.MakeText(this, "Cancel Clicked", ToastLength.Short).Show();
            tvSupplierType.Text = ConcatenateCheckBoxListItems();

        }
        /// <summary>
        /// which is a row index into ArrSupplierTypeName, and equally into supplierTypes since both
        /// come from the same list.
        /// </summary>
        public void OnClick(IDialogInterface dialog, int which, bool isChecked)
        {
            Toast.MakeText(this, ArrSupplierTypeName[which] + (isChecked ?
            " checked" : " unchecked"), ToastLength.Short).Show();
            if (isChecked)
            {
                // Checking also makes this the SupplierType that SaveProfile validates, and
                // appends its name to SupplierName.
                SupplierType = supplierTypes[which].SupplierTypeName;
                SupplierName.Add(SupplierType);
                checkedSupplierCount++;

            }
            else if (!isChecked)
            {
                String supplierTypeName = supplierTypes[which].SupplierTypeName;
                // Remove drops only the first matching entry, if any.
                SupplierName.Remove(supplierTypeName);
                checkedSupplierCount--;
            }
        }

        /// <summary>
        /// Only resultCode and data are checked, so any successful result that carries data is
        /// treated as a picked image.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (resultCode == Result.Ok && data != null)
                ProcessSelectedImages(data);
        }

        /// <summary>
        /// Scales the picked image or images, encodes each as a quality-100 JPEG in Base64 into
        /// base64String and shows the last one. With ClipData, one FileUploadModel is reused for
        /// every item, so only the last item's data stays in it and it is added to files once.
        /// </summary>
        private async void ProcessSelectedImages(Intent data)
        {
            try
            {

                if (data.Data != null)
                {
                    // Single image selected
                    Bitmap bitmap = MediaStore.Images.Media.GetBitmap(ContentResolver, data.Data);
                    if (bitmap != null)
                    {
                        try
                        {
                            //load the bitmap
                            FileUploadModel ImageUpload = new FileUploadModel();

                            // ScaleBitMap recycles the decoded bitmap when it returns a new one,
                            // so only the scaled copy is used afterwards.
                            ImageUpload.ImageBitmap = ScaleBitMap(bitmap);
                            bit= ImageUpload.ImageBitmap;

                            ImageUpload.FileExtension = "Image";
                            var byteArrayOutputStream = new MemoryStream();
                            ImageUpload.ImageBitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, byteArrayOutputStream);
                            // Compress leaves the stream positioned at its end; ReadToEnd rewinds
                            // to 0 before reading, so the whole JPEG is returned.
                            var byteArray = ReadToEnd(byteArrayOutputStream);
                            base64String = Convert.ToBase64String(byteArray);
                            ImageUpload.filebase64 = base64String;

                            files.Add(ImageUpload);


                        }
                        catch (Exception ex)
                        {
                            DialogHelper.ShowDialogAlert("Error", ex.Message, this);

                        }
                        finally
                        {
                            _progressDialog.Hide();
                        }

                    }
                }
                else if (data.ClipData != null)
                {
                    FileUploadModel ImagesUpload = new FileUploadModel();

                    // Multiple images selected
                    ClipData clipData = data.ClipData;
                    for (int i = 0; i < clipData.ItemCount; i++)
                    {

                        ClipData.Item item = clipData.GetItemAt(i);
                        Bitmap bitmap = MediaStore.Images.Media.GetBitmap(ContentResolver, item.Uri);

                        if (bitmap != null)
                        {
                            ImagesUpload.ImageBitmap = ScaleBitMap(bitmap);
                            ImagesUpload.FileExtension = "Image";
                            var byteArrayOutputStream = new MemoryStream();
                            ImagesUpload.ImageBitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, byteArrayOutputStream);
                            var byteArray = ReadToEnd(byteArrayOutputStream);
                            base64String = Convert.ToBase64String(byteArray);
                            ImagesUpload.filebase64 = base64String;
                            bit = ImagesUpload.ImageBitmap;
                            if (bit != bitmap)
                                bitmap.Recycle();

                        }
                    }
                    files.Add(ImagesUpload);
                }


                // files only grows, so after any successful pick this shows bit, the last scaled
                // image.
                if (files != null && files.Any())
                {
                    // show items
                    business_image.SetImageBitmap(bit);

                }
            }
            catch (Exception ex)
            {
                DialogHelper.ShowDialogAlert("Error", "Error occured while adding photos!", this);
            }
            finally
            {
                _progressDialog.Hide();
            }
        }
        /// <summary>
        /// Reads the whole stream from position 0 and then restores the original position. The
        /// buffer starts at 4096 bytes; when it fills, one extra byte is probed and, if present,
        /// the buffer doubles and keeps that byte. The result is trimmed to the bytes read. For
        /// example, 5000 bytes: fill 4096, probe one byte, grow to 8192 with 4097 held, read 903
        /// more, return 5000. An empty stream gives a zero-length array.
        /// </summary>
        public static byte[] ReadToEnd(System.IO.Stream stream)
        {
            long originalPosition = 0;

            if (stream.CanSeek)
            {
                originalPosition = stream.Position;
                stream.Position = 0;
            }

            try
            {
                byte[] readBuffer = new byte[4096];

                int totalBytesRead = 0;
                int bytesRead;

                while ((bytesRead = stream.Read(readBuffer, totalBytesRead, readBuffer.Length - totalBytesRead)) > 0)
                {
                    totalBytesRead += bytesRead;

                    // Probing one byte tells a buffer that is exactly full apart from one with
                    // more data pending, so the buffer grows only when needed.
                    if (totalBytesRead == readBuffer.Length)
                    {
                        int nextByte = stream.ReadByte();
                        if (nextByte != -1)
                        {
                            byte[] temp = new byte[readBuffer.Length * 2];
                            Buffer.BlockCopy(readBuffer, 0, temp, 0, readBuffer.Length);
                            Buffer.SetByte(temp, totalBytesRead, (byte)nextByte);
                            readBuffer = temp;
                            totalBytesRead++;
                        }
                    }
                }

                byte[] buffer = readBuffer;
                // Shrinks to the exact size because callers Base64-encode the whole array; spare
                // zero bytes would corrupt the JPEG.
                if (readBuffer.Length != totalBytesRead)
                {
                    buffer = new byte[totalBytesRead];
                    Buffer.BlockCopy(readBuffer, 0, buffer, 0, totalBytesRead);
                }
                return buffer;
            }
            finally
            {
                if (stream.CanSeek)
                {
                    stream.Position = originalPosition;
                }
            }
        }

        //We need to scale the image so we dont run out of memory
        private Bitmap ScaleBitMap(Bitmap image)
        {
            var NEW_HEIGHT_WIDTH = 1024;
            int newWidth = NEW_HEIGHT_WIDTH;
            int newHeight = NEW_HEIGHT_WIDTH;
            var width = image.Width;
            var height = image.Height;
            if (width > height)
            {
                newWidth = NEW_HEIGHT_WIDTH;
                newHeight = (height * NEW_HEIGHT_WIDTH) / width;
            }
            else
            {
                newHeight = NEW_HEIGHT_WIDTH;
                newWidth = (width * NEW_HEIGHT_WIDTH) / height;
            }
            Bitmap resizedbitmap = Bitmap.CreateScaledBitmap(image, newWidth, newHeight, true);
            // CreateScaledBitmap can return the source when the size is unchanged, so the source
            // is recycled only when a new bitmap was made.
            if (resizedbitmap != image)
                image.Recycle();
            return resizedbitmap;
        }

        /// <summary>
        /// base.OnBackPressed is not called, so back does not finish this activity; it opens
        /// BusinessListActivity with its filters reset to "SELECT", district 0 and an empty contact
        /// number.
        /// </summary>
        public override void OnBackPressed()
        {
            Intent intent = new Intent(this, typeof(BusinessListActivity));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("StateName", "SELECT");
            intent.PutExtra("DistrictId", 0);
            intent.PutExtra("FilterContactNo", "");
            this.StartActivity(intent);

        }
    }
}
