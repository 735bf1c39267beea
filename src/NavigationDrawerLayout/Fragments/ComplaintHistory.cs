/*
 * Shows the signed-in user's complaint history and offers a date picker with a search button.
 * OnCreateView reads the numeric user id from the "Login" preferences, starts loading the list for
 * that id, and attaches the date picker to the date TextView. The picked date is kept in the date
 * field as an "MM/dd/yyyy" string and displayed as "dd/MMM/yyyy". The search handler checks
 * connectivity and whether a date has been picked.
 */
using System;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using NavigationDrawerLayout.Adapter;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using Square.Picasso;
using static Android.App.DatePickerDialog;
using static Android.Widget.AdapterView;
using RecyclerView = Android.Support.V7.Widget.RecyclerView;
namespace NavigationDrawerLayout.Fragments
{
    public class ComplaintHistory : FragmentBase
    {
        RecyclerView recyclerView_histlist;
        RecyclerView.LayoutManager mLayoutManager;

        TextView fromDate;
        DateTime sdate;
        Button btn_search;
        ProgressDialog _progressDialog;
        string date;
        string DeviceId;
        public ISharedPreferences SR;
        string UserId;
        string MesAleart;
        int userid;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.ComplaintHistory, container, false);
            recyclerView_histlist = view.FindViewById<RecyclerView>(Resource.Id.recyclerview_hislist);
            btn_search = view.FindViewById<Button>(Resource.Id.btn_search);
            fromDate = view.FindViewById<TextView>(Resource.Id.txtdate);
            _progressDialog = new ProgressDialog(ContainerActivity);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);


            SR = ContainerActivity.GetSharedPreferences("Login", FileCreationMode.Private);
            UserId = SR.GetString("UserId", "");
            // This must run before GetComplaintListGetByUser, which reads userid. An empty stored
            // id makes Convert.ToInt32 throw.
            userid = Convert.ToInt32(UserId);

            GetComplaintListGetByUser();
            bindsdate();
            btn_search.Click += Btn_search_Click;


            return view;
        }

        /// <summary>
        /// Connectivity is checked before the date, so an offline user sees only the network error.
        /// </summary>
        private void Btn_search_Click(object sender, EventArgs e)
        {
            if (!CommonHelperClass.IsConnectivityAvailable(ContainerActivity))
            {
                DialogHelper.ShowDialogAlert("Error", Constants.strNoInternet, ContainerActivity);
            }
            else if (string.IsNullOrEmpty(date))
            {
                DialogHelper.ShowDialogAlert("Error", "Please Enter a Date", ContainerActivity);
            }
        }

        /// <summary>
        /// Registers the click handler once. Each tap builds a new picker dialog.
        /// </summary>
        private void bindsdate()
        {
            fromDate.Click += delegate {
                // sdate is reset to now before each dialog is built, so the picker opens on
                // today's date rather than the last date picked.
                sdate = DateTime.Now;
                // DatePickerDialog takes a zero-based month, hence Month - 1. For example, March
                // (Month 3) is passed as 2.
                DatePickerDialog dialog = new DatePickerDialog(ContainerActivity, delegate (object senderTime, DateSetEventArgs eDate) {
                    sdate = eDate.Date;
                    // Two formats are kept: date holds month/day/year digits and is the value the
                    // search handler checks for emptiness, while the TextView shows day,
                    // abbreviated month name and year.
                    date = eDate.Date.ToString("MM/dd/yyyy");
                    fromDate.Text = eDate.Date.ToString("dd/MMM/yyyy");

                }, sdate.Year, sdate.Month - 1, sdate.Day);
                dialog.Show();
            };
        }

        private async void GetComplaintListGetByUser()
        {
            // Shown here rather than by the caller, because this runs straight from OnCreateView.
            // The finally block hides it on every path.
            _progressDialog.Show();

            LoginHttpServices services = new LoginHttpServices();
            ComplaintMasterModel userobj = new ComplaintMasterModel();
            try
            {
                userobj.complaints = await services.ComplaintMasterGetByUserId(userid);
                // A null result leaves the list empty. A non-null one gets a new ComplaintAdapter
                // and a vertical LinearLayoutManager.
                if (userobj.complaints != null)
                {
                    _progressDialog.Hide();
                    ComplaintAdapter adapter = new ComplaintAdapter(ContainerActivity, userobj.complaints);
                    recyclerView_histlist.SetAdapter(adapter);
                    recyclerView_histlist.SetLayoutManager(new LinearLayoutManager(Android.App.Application.Context, LinearLayoutManager.Vertical, false));
                    recyclerView_histlist.GetAdapter().NotifyDataSetChanged();
                    recyclerView_histlist.ScheduleLayoutAnimation();
                }
                else
                {
                    _progressDialog.Hide();
                }
            }
            catch (Exception)
            {
                _progressDialog.Hide();
                DialogHelper.ShowDialogAlert("Error", "Error occured.Please try again later!", ContainerActivity);
            }
            finally
            {
                _progressDialog.Hide();
            }
        }
    }
}
