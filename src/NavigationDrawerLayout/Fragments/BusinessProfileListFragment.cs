/*
 * Lists business profiles one page at a time, filtered by contact number, name, state and
 * district. OnCreateView starts loading the states and immediately requests page 1. Choosing a
 * state reloads the district spinner. The search, next and previous buttons call SearchUserList
 * with the page number kept in PageNumber. StateName and DistrictId hold the latest spinner
 * choices and are read by every search. One ProgressDialog is shared: the button handlers and
 * BindDistrict show it, and the async methods hide it in their finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using NavigationDrawerLayout.Adapter;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using Square.Picasso;
using RecyclerView = Android.Support.V7.Widget.RecyclerView;

namespace NavigationDrawerLayout.Fragments
{
    public class BusinessProfileListFragment : FragmentBase
    {
        RecyclerView recyclerView_userlist;
        RecyclerView.LayoutManager mLayoutManager;
        BusinessProfileViewModel mCertificatelist;
        EditText edit_loginid;
        EditText edit_Name;
        TextView txttable;

        Button btn_search;
        Button btn_showmore;
        Button btn_showprevious;
        Button btn_addfilter;

        Spinner spnDistrict;
        Spinner spnState;

        ProgressDialog _progressDialog;
        string DeviceId;
        /// <summary>
        /// Name of the selected state. It is null until a state is picked, and "SELECT" when the
        /// placeholder row is chosen.
        /// </summary>
        string StateName;
        /// <summary>
        /// Id of the selected district row. 0 means no district, which is also the id given to the
        /// placeholder row.
        /// </summary>
        int DistrictId;
        /// <summary>
        /// Current page, counted from 1. The paging buttons change it before each search.
        /// </summary>
        int PageNumber;
        LinearLayout lin_table;
        /// <summary>
        /// Both lists are kept in the same order as their spinner items, with a placeholder at
        /// index 0, so a spinner position indexes straight into them.
        /// </summary>
        List<District> districts = new List<District>();
        List<State> states = new List<State>();
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.BusinessList, container, false);
            recyclerView_userlist = view.FindViewById<RecyclerView>(Resource.Id.recyclerview_profilelist);


            edit_loginid = view.FindViewById<EditText>(Resource.Id.edit_loginid);
            edit_Name = view.FindViewById<EditText>(Resource.Id.edit_Name);
            spnDistrict = view.FindViewById<Spinner>(Resource.Id.spnDistrict);
            spnState = view.FindViewById<Spinner>(Resource.Id.spnState);
            // Starts loading the states. The method is async void, so this call does not wait for
            // the spinner to be filled.
            BindState();

            btn_search = view.FindViewById<Button>(Resource.Id.ntn_Search);
            btn_showmore = view.FindViewById<Button>(Resource.Id.btn_showright);
            btn_showprevious = view.FindViewById<Button>(Resource.Id.btn_showleft);
            btn_addfilter = view.FindViewById<Button>(Resource.Id.btn_addfilter);
            lin_table = view.FindViewById<LinearLayout>(Resource.Id.linear_table);
            txttable = view.FindViewById<TextView>(Resource.Id.txt_pageno);
            _progressDialog = new ProgressDialog(ContainerActivity);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);

            // The first page loads at once with empty text filters and DistrictId 0. StateName is
            // still null here and is passed on as null.
            PageNumber = 1;
            SearchUserList(PageNumber);

            btn_search.Click += Btn_search_Click;
            btn_showmore.Click += Btn_showmore_Click;
            btn_showprevious.Click += Btn_showprevious_Click;
            btn_addfilter.Click += Btn_addfilter_Click;
            return view;
        }

        private void Btn_addfilter_Click(object sender, EventArgs e)
        {
            FragmentManager fm = ContainerActivity.FragmentManager;
            DialogFragment filterFragment = new Filter_Fragment();
            filterFragment.Show(fm, "Dialog Fragment");
        }

        private void Btn_showprevious_Click(object sender, EventArgs e)
        {          
            // Nothing here guards against going below 1. SearchUserList disables the previous
            // button on page 1, so the UI cannot step past the first page.
            PageNumber--;
            _progressDialog.Show();
            SearchUserList(PageNumber);
            
        }

        private void Btn_showmore_Click(object sender, EventArgs e)
        {
            // SearchUserList disables this button when the current page equals the reported page
            // count, which stops paging at the last page.
            PageNumber++;
            _progressDialog.Show();
            SearchUserList(PageNumber);
            
        }

        private async void BindDistrict(string statename)
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                _progressDialog.Show();
                // A null service result is replaced with an empty list. The placeholder row is
                // therefore always inserted, and the spinner gets at least one item.
                districts = await service.GetAllDistrictsByState(statename) ?? new List<District>();
                if (districts != null)
                {
                    // Index 0 is the "SELECT" placeholder with id 0. It keeps spinner positions
                    // aligned with districts, so spnDistrict_ItemSelected can index the list
                    // directly.
                    districts.Insert(0, new District()
                    {
                        DistrictId = 0,
                        DistrictName = "SELECT"
                    });
                    {
                        var ArrDistricName = districts.Select(x => x.DistrictName).ToArray();
                        // BindDistrict runs on every state change, so the handler is removed
                        // before it is added. Without the removal, each change would attach
                        // another copy and the handler would run several times per selection.
                        spnDistrict.ItemSelected -= new EventHandler<Spinner.ItemSelectedEventArgs>(spnDistrict_ItemSelected);
                        spnDistrict.ItemSelected += new EventHandler<Spinner.ItemSelectedEventArgs>(spnDistrict_ItemSelected);
                        var adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, ArrDistricName);
                        spnDistrict.Adapter = adapter;
                        _progressDialog.Hide();
                    }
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
            catch (Exception ex)
            {
                _progressDialog.Hide();
            }
            finally
            {
                _progressDialog.Hide();
            }
        }
        private void spnDistrict_ItemSelected(object sender, Spinner.ItemSelectedEventArgs e)
        {
            // Position 0 gives id 0 from the placeholder row.
            DistrictId = districts[e.Position].DistrictId;
        }
        private async void BindState()
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                // A null result here is not replaced, so no placeholder is inserted and no adapter
                // is set.
                states = await service.GetAllStates();
                if (states != null)
                {
                    states.Insert(0, new State()
                    {
                        state = "SELECT"
                    });
                    {
                        var ArrStateName = states.Select(x => x.state).ToArray();
                        // Added without removal; in this file BindState is only called once, from
                        // OnCreateView.
                        spnState.ItemSelected += new EventHandler<Spinner.ItemSelectedEventArgs>(spnState_ItemSelected);
                        var adapter = new ArrayAdapter<string>(ContainerActivity, Android.Resource.Layout.SimpleListItem1, ArrStateName);
                        spnState.Adapter = adapter;
                        _progressDialog.Hide();
                    }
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
        private void spnState_ItemSelected(object sender, Spinner.ItemSelectedEventArgs e)
        {
            // Picking the placeholder sets StateName to "SELECT" and still reloads districts for
            // that name. Every state selection triggers a new district load.
            StateName = states[e.Position].state;
            BindDistrict(StateName);
        }
        /// <summary>
        /// Only this button checks connectivity first; the paging buttons call SearchUserList
        /// directly. A new search restarts at page 1 so that changed filters begin from the first
        /// page.
        /// </summary>
        private void Btn_search_Click(object sender, EventArgs e)
        {
            if (!CommonHelperClass.IsConnectivityAvailable(ContainerActivity))
            {
                DialogHelper.ShowDialogAlert("Error", Constants.strNoInternet, ContainerActivity);
            }
            else
            {
                PageNumber = 1;
                _progressDialog.Show();
                SearchUserList(PageNumber);
            }
        }
        /// <summary>
        /// The parameter shadows the PageNumber field. Callers pass the field, so both hold the
        /// same value. Filters are read from the text boxes at call time. A StateName of "SELECT"
        /// becomes an empty string, so the placeholder means no state filter.
        /// </summary>
        private async void SearchUserList(int PageNumber)
        {
            string staname="";
            LoginHttpServices services = new LoginHttpServices();
            BusinessProfileViewModel userobj = new BusinessProfileViewModel();
            string ContactNo = edit_loginid.Text;
            string Name = edit_Name.Text;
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

                // TableNumber on the first returned row is used as the total number of pages for
                // the paging buttons and the page label.
                userobj.userdetails = await services.GetBusinessProfileDetails(ContactNo, Name, staname, DistrictId, PageNumber);
                if (userobj.userdetails != null)
                {
                    if (PageNumber == 1)
                    {
                        btn_showprevious.Enabled = false;
                    }
                    else if (PageNumber > 1)
                    {
                        btn_showprevious.Enabled = true;
                    }
                    // Worked example: on page 2 with TableNumber 5, next stays enabled. On page 5
                    // of 5, next is disabled. If TableNumber is below PageNumber, neither branch
                    // runs and the button keeps its earlier state.
                    if (userobj.userdetails[0].TableNumber == PageNumber)
                    {
                        btn_showmore.Enabled = false;
                    }
                    else if (userobj.userdetails[0].TableNumber > PageNumber)
                    {
                        btn_showmore.Enabled = true;
                    }
                   
                    // Produces text such as "2 OFF 5" for page 2 when TableNumber is 5.
                    txttable.Text = PageNumber.ToString() + " OFF " + userobj.userdetails[0].TableNumber.ToString();
                    lin_table.Visibility = ViewStates.Visible;
                    _progressDialog.Hide();
                    // A new adapter is built for each page instead of appending, so the list shows
                    // only the current page's rows.
                    BusinessListAdapter adapter = new BusinessListAdapter(ContainerActivity, userobj.userdetails);
                    recyclerView_userlist.SetAdapter(adapter);
                    recyclerView_userlist.SetLayoutManager(new LinearLayoutManager(Android.App.Application.Context, LinearLayoutManager.Vertical, false));
                    recyclerView_userlist.GetAdapter().NotifyDataSetChanged();
                    recyclerView_userlist.ScheduleLayoutAnimation();
                }
                else
                {
                    DialogHelper.ShowDialogAlert("Error", "No Data Found", ContainerActivity);
                }
            }
            catch (Exception)
            {
                DialogHelper.ShowDialogAlert("Error", "Error occured.Please try again later!", ContainerActivity);
            }
            finally
            {
                // Hides the dialog on every exit path, including the no-data and error cases.
                _progressDialog.Hide();
            }
        }
    }
}
