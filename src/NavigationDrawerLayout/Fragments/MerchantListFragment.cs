/*
 * Runs a merchant search screen. When the view is created, a state spinner is filled from the
 * server, and each state pick refills a district spinner for that state. Picking a state stores
 * its name in StateName, and picking a district stores its id in DistrictId. The search button
 * checks connectivity and input, then SearchUserList sends phone, name, state and district to
 * GetUserDetails and lists the matches in a RecyclerView. Tapping a match opens
 * MerchantDetailsActivity with that merchant's fields as extras.
 */
using System;
using System.Net.Http;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using NavigationDrawerLayout.Adapter;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using Android.Views.InputMethods;
using NavigationDrawerLayout.Activities;
using Android.Support.Design.Widget;
using Android.Content.Res;
using Android.Gestures;
using NavigationDrawerLayout.Helpers;
using Constants = NavigationDrawerLayout.Helpers.Constants;
using static Android.App.DatePickerDialog;
using System.Data;
using static NavigationDrawerLayout.Helpers.DialogHelper;
using Android.Support.V4.App;
using Android.App.Admin;
using Android.Content;
using Android.Gestures;
using Android.Graphics;
using Java.Util;
using Android.Webkit;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace NavigationDrawerLayout.Fragments
{
    /// <summary>
    /// The selection fields StateName and DistrictId are written by the spinner handlers and read
    /// later by the search, so they carry state between separate UI events.
    /// </summary>
    public class MerchantListFragment : FragmentBase
    {
        RecyclerView recyclerView_userlist;

        RecyclerView.LayoutManager mLayoutManager;

        Model.User mCertificatelist;

        OnlinePaymentAdapter mAdapter;

        private EditText edit_loginid;
        private EditText edit_Name;
        private Button btn_search;

        private Spinner spnDistrict;
        private Spinner spnState;

        private ProgressDialog _progressDialog;

        string DeviceId;
        /// <summary>
        /// Holds the name of the picked state entry, which can be the "SELECT" placeholder;
        /// SearchUserList turns that placeholder into an empty string.
        /// </summary>
        string StateName;
        /// <summary>
        /// Holds the id of the picked district; 0 means no district, which is also the id given to
        /// the "SELECT" placeholder.
        /// </summary>
        int DistrictId;

        /// <summary>
        /// Index-aligned with the district spinner, so position 0 is the placeholder and position n
        /// maps to districts[n].
        /// </summary>
        List<District> districts = new List<District>();

        /// <summary>
        /// Index-aligned with the state spinner in the same way, with the placeholder at position
        /// 0.
        /// </summary>
        List<State> states = new List<State>();

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

        }

        /// <summary>
        /// Calls BindState before the button is wired; BindState runs until its first await and
        /// then returns, so the view is returned while states are still loading.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
        Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.merchantlistview, container, false);

            recyclerView_userlist = view.FindViewById<RecyclerView>(Resource.Id.recyclerview_userlist);

            edit_loginid = view.FindViewById<EditText>(Resource.Id.edit_loginid);
            edit_Name = view.FindViewById<EditText>(Resource.Id.edit_Name);

            spnDistrict = view.FindViewById<Spinner>(Resource.Id.spnDistrict);
            spnState = view.FindViewById<Spinner>(Resource.Id.spnState);

            BindState();
            btn_search = view.FindViewById<Button>(Resource.Id.btn_search);
            _progressDialog = new ProgressDialog(ContainerActivity);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);
            btn_search.Click += Btn_search_Click;
            return view;

        }

        /// <summary>
        /// Fetches districts for a state name, puts a "SELECT" entry with id 0 first, and rebinds
        /// the spinner with names in list order so spinner positions index into districts.
        /// </summary>
        async void BindDistrict(string statename)
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                _progressDialog.Show();
                // A null result becomes an empty list, which then holds only the placeholder after
                // the insert.
                districts = await service.GetAllDistrictsByState(statename) ?? new List<District>();
                if (districts != null)
                {
                    districts.Insert(0, new District
                    {
                        DistrictId = 0,
                        DistrictName = "SELECT"
                    });

                    string[] ArrDistricName = districts.Select(x => x.DistrictName).ToArray();

                    // This method runs on every state change, so the handler is removed before
                    // being added to keep exactly one subscription; without the removal each state
                    // pick would add another handler.
                    spnDistrict.ItemSelected -= spnDistrict_ItemSelected;
                    spnDistrict.ItemSelected += spnDistrict_ItemSelected;
                    var adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleSpinnerItem, ArrDistricName);
                    spnDistrict.Adapter = adapter;
                    _progressDialog.Hide();
                }
                else
                {
                    districts.Insert(0, new District
                    {
                        DistrictId = 0,
                        DistrictName = "SELECT"
                    });
                    _progressDialog.Hide();
                }
            }
            catch (Exception ex)
            {
                // If the service call throws, districts is not reassigned, so the spinner keeps
                // its earlier items.
                _progressDialog.Hide();
            }
            finally
            {
                _progressDialog.Hide();
            }
        }
        /// <summary>
        /// Maps the spinner position back into districts, so picking position 0 sets DistrictId
        /// back to 0.
        /// </summary>
        private void spnDistrict_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            DistrictId = districts[e.Position].DistrictId;


        }

        /// <summary>
        /// Loads all states, puts a "SELECT" entry first, and fills the state spinner with names in
        /// list order so positions index into states.
        /// </summary>
        async void BindState()
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();

                states = await service.GetAllStates();

                // On a null result nothing is bound and the state spinner stays empty.
                if (states != null)
                {

                    states.Insert(0, new State
                    {
                        state = "SELECT"
                    });

                    string[] ArrStateName = states.Select(x => x.state).ToArray();

                    
                    spnState.ItemSelected += spnState_ItemSelected;
                    var adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleSpinnerItem, ArrStateName);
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
        /// Every selection reloads districts for the picked name, including the placeholder, in
        /// which case "SELECT" itself is sent as the state.
        /// </summary>
        private void spnState_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {

            StateName = states[e.Position].state;

            BindDistrict(StateName);
        }

        /// <summary>
        /// Checks run in this order: connectivity, then all criteria empty, then West Bengal
        /// without a district; only when none of them match does the search start. For example,
        /// name "abc" with state "SELECT" fails the second check because its second operand is
        /// false, and then reaches the search.
        /// </summary>
        private void Btn_search_Click(object sender, EventArgs e)
        {
            if (!CommonHelperClass.IsConnectivityAvailable(ContainerActivity))
            {
                DialogHelper.ShowDialogAlert("Error", Constants.strNoInternet, ContainerActivity);
            }
            else if (string.IsNullOrEmpty(edit_loginid.Text) & string.IsNullOrEmpty(edit_Name.Text) & StateName == "SELECT" & DistrictId==0)
            {
                // Shown only when phone and name are blank, the state is "SELECT" and DistrictId
                // is 0; the & operator evaluates every operand but gives the same result as &&.
                DialogHelper.ShowDialogAlert("Alert", "Please Enter any field  Merchant Name or Phone Number or Select State Field ", ContainerActivity);
            }
            else if (StateName == "West Bengal" & DistrictId == 0)
            {
                // A West Bengal search needs a district first; any other state can be searched
                // with DistrictId 0.
                DialogHelper.ShowDialogAlert("Alert", "Please Select District..", ContainerActivity);
            }
            else
            {
                // SearchUserList's finally block hides this dialog once the request ends.
                _progressDialog.Show();
                SearchUserList();
            }
        }


        private async void SearchUserList()
         {
            string staname = "";

            LoginHttpServices services = new LoginHttpServices();
             Model.User userobj = new Model.User();

             var ContactNo = edit_loginid.Text;
             var Name = edit_Name.Text;

            // The placeholder is sent as an empty string, so the text "SELECT" never goes to the
            // service as a state name.
            if (StateName== "SELECT")
            {
                staname = "";
            }
            else
            {
                 staname = StateName;
            }

             try
             {
                 userobj.userdetails = await services.GetUserDetails(ContactNo, Name, staname, DistrictId);

                 // A null result shows "No Data Found", while an empty non-null list still binds
                 // an empty adapter.
                 if (userobj.userdetails != null)
                 {
                     _progressDialog.Hide();
                     var adapter = new MerchantListAdapter(ContainerActivity, userobj.userdetails);
                     recyclerView_userlist.SetAdapter(adapter);
                     recyclerView_userlist.SetLayoutManager(new LinearLayoutManager(Android.App.Application.Context, LinearLayoutManager.Vertical, false));
                     recyclerView_userlist.GetAdapter().NotifyDataSetChanged();
                     recyclerView_userlist.ScheduleLayoutAnimation();
                     // Each search builds a new adapter, and the click handler is attached to that
                     // adapter.
                     adapter.ItemClick += Adapter_ItemClick;
                 }
                 else
                 {
                     DialogHelper.ShowDialogAlert("Error", "No Data Found", ContainerActivity);
                 }
             }

             catch (Exception ex)
             {
                 // Any exception from the request or from binding shows a generic error; the
                 // finally block hides the dialog in every case.
                 DialogHelper.ShowDialogAlert("Error", "Error occured.Please try again later!", ContainerActivity);
             }
             finally
             {
                 _progressDialog.Hide();
             }

         }

        /// <summary>
        /// Copies the tapped user's name, phone, block, district, id and state into intent extras
        /// under fixed keys, then starts the details activity.
        /// </summary>
        private void Adapter_ItemClick(object sender, User e)
        {
            Intent intent = new Intent(Context, typeof(MerchantDetailsActivity));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("UserName", e.UserName);
            intent.PutExtra("MobileNo", e.MobileNo);
            intent.PutExtra("Block", e.Block);
            intent.PutExtra("District", e.District);
            intent.PutExtra("UserId", e.UserId);
            intent.PutExtra("State", e.State);
            Context.StartActivity(intent);
        }
    }
}
