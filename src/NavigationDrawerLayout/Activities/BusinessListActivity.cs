/*
 * Shows a paged, filterable list of business profiles fetched from a remote service and opens a
 * detail screen for a tapped entry. The launching Intent seeds the state, district and
 * contact-number filters, while the name box and the search view supply the name. All filters live
 * in fields that SearchUserList reads on each call. Each search handler resets or moves
 * PageNumber, shows the progress dialog and calls SearchUserList, which redraws the list, the page
 * label and the previous/next buttons from the response. The state and district spinners write
 * StateName and DistrictId through their selection handlers.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using NavigationDrawerLayout.Adapter;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "BusinessListActivity")]
    public class BusinessListActivity : Activity
    {
        SearchView companySearchView;
        RecyclerView recyclerView_userlist;
        RecyclerView.LayoutManager mLayoutManager;
        BusinessProfileViewModel mCertificatelist;
        EditText edit_loginid, edit_Name;
        TextView txttable, txt_addfilter, txt_addedit;
        Button btn_search, btn_showmore, btn_showprevious, btn_addfilter, btn_addedit;
        Spinner spnDistrict, spnState;
        /// <summary>
        /// Backing lists for the two spinners; once bound, index 0 holds a "SELECT" placeholder, so
        /// a spinner position maps straight to a list index.
        /// </summary>
        List<District> districts = new List<District>();
        List<State> states = new List<State>();
        private ProgressDialog _progressDialog;
        /// <summary>
        /// Filter values shared by every search; Name stays null until the search view or the name
        /// box supplies text.
        /// </summary>
        String DeviceId, StateName, FilterContactNo, Name;
        int DistrictId;
        /// <summary>
        /// Current page, starting at 1, compared against the page count the service returns in
        /// TableNumber.
        /// </summary>
        int PageNumber;
        LinearLayout lin_table, lin_profileslist;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.BusinessListPage);
            recyclerView_userlist = FindViewById<RecyclerView>(Resource.Id.recyclerView_userlist);
            edit_loginid = FindViewById<EditText>(Resource.Id.edit_loginid);
            edit_Name = FindViewById<EditText>(Resource.Id.edit_Name);
            spnDistrict = FindViewById<Spinner>(Resource.Id.spnDistrict);
            spnState = FindViewById<Spinner>(Resource.Id.spnState);
            btn_search = FindViewById<Button>(Resource.Id.btn_search);
            btn_showmore = FindViewById<Button>(Resource.Id.btn_showmore);
            btn_showprevious = FindViewById<Button>(Resource.Id.btn_showprevious);
            btn_addfilter = FindViewById<Button>(Resource.Id.btn_addfilter);
            btn_addedit = FindViewById<Button>(Resource.Id.btn_addedit);
            lin_table = FindViewById<LinearLayout>(Resource.Id.lin_table);
            lin_profileslist = FindViewById<LinearLayout>(Resource.Id.lin_profileslist);
            txttable = FindViewById<TextView>(Resource.Id.txttable);
            txt_addedit = FindViewById<TextView>(Resource.Id.txt_addedit);
            txt_addfilter = FindViewById<TextView>(Resource.Id.txt_addfilter);
            companySearchView = FindViewById<SearchView>(Resource.Id.searchView_user);
            companySearchView.QueryTextSubmit += CompanySearchView_QueryTextSubmit;
            // A missing int extra leaves DistrictId at 0 and missing string extras leave null, so
            // the first search runs with whatever the caller passed.
            StateName = Intent.GetStringExtra("StateName");
            DistrictId = Intent.GetIntExtra("DistrictId", 0);
            FilterContactNo = Intent.GetStringExtra("FilterContactNo");
            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);
            // The first page loads straight away with the Intent filters; the progress dialog is
            // not shown before this call, though SearchUserList still hides it in its finally
            // block.
            PageNumber = 1;
            SearchUserList(PageNumber);
            btn_search.Click += Btn_search_Click;
            btn_showmore.Click += Btn_showmore_Click;
            btn_showprevious.Click += Btn_showprevious_Click;
            btn_addfilter.Click += Btn_addfilter_Click;
            btn_addedit.Click += Btn_addedit_Click;
            // Every change to the name box starts a fresh page-1 search, so typing sends one
            // request per keystroke.
            edit_Name.TextChanged += Edit_Name_TextChanged;
            // The text labels reuse the button handlers, so tapping a label or its button does the
            // same thing.
            txt_addedit.Click += Btn_addedit_Click;
            txt_addfilter.Click += Btn_addfilter_Click;
        }

        /// <summary>
        /// The submitted query overwrites Name, the same field the name box writes, so whichever
        /// source changed last decides the name filter; when offline only an alert is shown and the
        /// current list stays.
        /// </summary>
        private void CompanySearchView_QueryTextSubmit(object sender, SearchView.QueryTextSubmitEventArgs e)
        {
            if (!CommonHelperClass.IsConnectivityAvailable(this))
            {
                DialogHelper.ShowDialogAlert("Error", Constants.strNoInternet, this);
            }
            else
            {
                Name = e.Query;
                PageNumber = 1;
                _progressDialog.Show();
                SearchUserList(PageNumber);
            }
        }

        private void Edit_Name_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            if (!CommonHelperClass.IsConnectivityAvailable(this))
            {
                DialogHelper.ShowDialogAlert("Error", Constants.strNoInternet, this);
            }
            else
            {
                Name = edit_Name.Text;
                PageNumber = 1;
                _progressDialog.Show();
                SearchUserList(PageNumber);
            }
        }

        /// <summary>
        /// Opens the profile editing screen with no extras.
        /// </summary>
        private void Btn_addedit_Click(object sender, EventArgs e)
        {
            Intent i = new Intent(this, typeof(BusinessProfileActivity));
            StartActivity(i);
        }

        /// <summary>
        /// Shows the filter dialog on the platform FragmentManager; DialogFragment.Show commits the
        /// transaction itself.
        /// </summary>
        [Obsolete]
        private void Btn_addfilter_Click(object sender, EventArgs e)
        {
            var trans = FragmentManager.BeginTransaction();
            Fragments.Filter_Fragment filterFragment = new Fragments.Filter_Fragment();
            filterFragment.Show(trans, "Dialog Fragment");
        }

        /// <summary>
        /// No lower bound is checked here; it relies on SearchUserList disabling this button on
        /// page 1.
        /// </summary>
        private void Btn_showprevious_Click(object sender, EventArgs e)
        {
            PageNumber--;
            _progressDialog.Show();
            SearchUserList(PageNumber);
        }

        /// <summary>
        /// No upper bound is checked here; it relies on SearchUserList disabling this button once
        /// PageNumber equals TableNumber.
        /// </summary>
        private void Btn_showmore_Click(object sender, EventArgs e)
        {
            PageNumber++;
            _progressDialog.Show();
            SearchUserList(PageNumber);
        }

        /// <summary>
        /// Loads the districts of one state and rebinds the district spinner, keeping the dialog up
        /// while the request runs.
        /// </summary>
        private async void BindDistrict(string statename)
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                _progressDialog.Show();
                districts = await service.GetAllDistrictsByState(statename);
                if (districts != null)
                {
                    // The placeholder keeps positions aligned, so spinner position 3 reads
                    // districts[3] and position 0 yields DistrictId 0.
                    districts.Insert(0, new District() { DistrictId = 0, DistrictName = "SELECT" });
                    string[] ArrDistricName = districts.Select(x => x.DistrictName).ToArray();
                    // Every bind adds this handler again; because it only assigns DistrictId,
                    // repeated calls leave the same value.
                    spnDistrict.ItemSelected += spnDistrict_ItemSelected;
                    var adapter = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleSpinnerDropDownItem, ArrDistricName);
                    spnDistrict.Adapter = adapter;
                    _progressDialog.Hide();
                }
                else
                {
                    // With a null response the list holds only the placeholder, and the spinner
                    // keeps whatever adapter it already had.
                    districts = new List<District>();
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
        /// Picking the placeholder sets DistrictId to 0, the same value as a missing Intent extra.
        /// </summary>
        private void spnDistrict_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            DistrictId = districts[e.Position].DistrictId;
        }

        /// <summary>
        /// Fetches all states and binds them to the state spinner behind a placeholder that sets
        /// only its state name.
        /// </summary>
        private async void BindState()
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                states = await service.GetAllStates();
                if (states != null)
                {
                    states.Insert(0, new State() { state = "SELECT" });
                    string[] ArrStateName = states.Select(x => x.state).ToArray();
                    spnState.ItemSelected += spnState_ItemSelected;
                    var adapter = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleSpinnerDropDownItem, ArrStateName);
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
        /// Choosing a state stores its name and reloads that state's districts; choosing the
        /// placeholder passes "SELECT" to BindDistrict.
        /// </summary>
        private void spnState_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            StateName = states[e.Position].state;
            BindDistrict(StateName);
        }

        /// <summary>
        /// Restarts at page 1 with whatever filters the fields currently hold.
        /// </summary>
        private void Btn_search_Click(object sender, EventArgs e)
        {
            if (!CommonHelperClass.IsConnectivityAvailable(this))
            {
                DialogHelper.ShowDialogAlert("Error", Constants.strNoInternet, this);
            }
            else
            {
                PageNumber = 1;
                _progressDialog.Show();
                SearchUserList(PageNumber);
            }
        }

        /// <summary>
        /// The parameter shadows the PageNumber field; the other filters come from fields. A
        /// non-null result fills the list, and TableNumber on its first item, taken as the total
        /// page count, drives the label and both buttons.
        /// </summary>
        private async void SearchUserList(int PageNumber)
        {
            string staname = "";
            LoginHttpServices services = new LoginHttpServices();
            BusinessProfileViewModel userobj = new BusinessProfileViewModel();
            string ContactNo = FilterContactNo;
            // The "SELECT" placeholder becomes an empty string so the service gets no state
            // filter; a null StateName passes through as null.
            if (StateName == "SELECT")
            {
                staname = "";
            }
            else
            {
                staname = StateName;
            }

            try
            {
                userobj.userdetails = await services.GetBusinessProfileDetails(ContactNo, Name, staname, DistrictId, PageNumber);
                if (userobj.userdetails != null)
                {
                    lin_profileslist.Visibility = Android.Views.ViewStates.Visible;
                    // Example: page 1 with TableNumber 3 disables previous, enables next and shows
                    // "1 OFF 3"; page 3 of 3 enables previous and disables next.
                    if (PageNumber == 1)
                    {
                        btn_showprevious.Enabled = false;

                    }
                    else if (PageNumber > 1)
                    {
                        btn_showprevious.Enabled = true;
                    }

                    // Only element 0 is read; an empty but non-null result throws here and ends in
                    // the catch alert.
                    if (userobj.userdetails[0].TableNumber == PageNumber)
                    {
                        btn_showmore.Enabled = false;
                    }
                    else if (userobj.userdetails[0].TableNumber > PageNumber)
                    {
                        btn_showmore.Enabled = true;
                    }
                    txttable.Text = PageNumber.ToString() + " OFF " + userobj.userdetails[0].TableNumber.ToString();
                    lin_table.Visibility = Android.Views.ViewStates.Visible;

                    _progressDialog.Hide();
                    // A new adapter replaces the old one for each page, and ItemClick is
                    // subscribed on that new adapter only.
                    BusinessListAdapter adapter = new BusinessListAdapter(this, userobj.userdetails);
                    recyclerView_userlist.SetAdapter(adapter);
                    recyclerView_userlist.SetLayoutManager(new LinearLayoutManager(Android.App.Application.Context, LinearLayoutManager.Vertical, false));
                    recyclerView_userlist.GetAdapter().NotifyDataSetChanged();
                    recyclerView_userlist.ScheduleLayoutAnimation();
                    adapter.ItemClick += Adapter_ItemClick;
                }
                else
                {
                    // A null result hides both the list and the page label before the alert
                    // appears.
                    lin_profileslist.Visibility = Android.Views.ViewStates.Gone;
                    lin_table.Visibility = Android.Views.ViewStates.Gone;
                    DialogHelper.ShowDialogAlert("Error", "No Data Found", this);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the request or the binding shows one generic alert; the list
                // keeps its previous state.
                DialogHelper.ShowDialogAlert("Error", "Error occured.Please try again later!", this);
            }
            finally
            {
                // Runs on every path, so the dialog closes even after an exception.
                _progressDialog.Hide();
            }
        }

        /// <summary>
        /// Copies the tapped profile's fields one by one into string extras for the details screen.
        /// </summary>
        private void Adapter_ItemClick(object sender, BusinessProfileViewModel e)
        {
            Intent i = new Intent(this, typeof(BusinessProfileDetailsActivity));
            // NewTask is added to the Intent before the profile fields are copied into it.
            i.AddFlags(ActivityFlags.NewTask);
            i.PutExtra("UserName", e.Name);
            i.PutExtra("CompanyName", e.CompanyName);
            i.PutExtra("Establishment", e.Establishment);
            i.PutExtra("SupplierType", e.SupplierType);
            i.PutExtra("State", e.State);
            i.PutExtra("DistrictName", e.DistrictName);
            i.PutExtra("Unit", e.Unit);
            i.PutExtra("City", e.City);
            i.PutExtra("Mobile", e.Mobile);
            i.PutExtra("Email", e.Email);
            i.PutExtra("GSTNumber", e.GSTNumber);
            i.PutExtra("TurnOver", e.TurnOver);
            i.PutExtra("ProfilePicturePath", e.ProfilePicturePath);
            StartActivity(i);
        }

        /// <summary>
        /// Back always starts MainActivity and finishes this screen instead of returning to
        /// whatever launched it.
        /// </summary>
        public override void OnBackPressed()
        {
            Intent i = new Intent(this, typeof(MainActivity));
            StartActivity(i);
            Finish();
        }
    }
}
