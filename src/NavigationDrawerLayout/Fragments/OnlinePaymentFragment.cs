/*
 * Looks up users by phone number and lists the matches. The search button checks connectivity and
 * a non-empty phone field, shows the progress dialog and calls SearchUserList. SearchUserList
 * queries GetUserDetails with only the phone number set and binds the results to an
 * OnlinePaymentAdapter in the RecyclerView. The dialog is hidden in SearchUserList's finally block
 * whatever the outcome.
 */
using System;
using System.Net.Http;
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
using static NavigationDrawerLayout.Helpers.DialogHelper;
using Android.Support.V4.App;

namespace NavigationDrawerLayout.Fragments
{
    public class OnlinePaymentFragment : FragmentBase
    {
        RecyclerView recyclerView_userlist;

        RecyclerView.LayoutManager mLayoutManager;

        Model.User mCertificatelist;

        OnlinePaymentAdapter mAdapter;

        private EditText edit_loginid;
        private Button btn_search;

        private ProgressDialog _progressDialog;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

        }

        /// <summary>
        /// Wires only the phone field and the search button; the result list stays empty until the
        /// first search.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
        Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.onlinepaymentview, container, false);

            recyclerView_userlist = view.FindViewById<RecyclerView>(Resource.Id.recyclerview_userlist);

            edit_loginid = view.FindViewById<EditText>(Resource.Id.edit_loginid);
            btn_search = view.FindViewById<Button>(Resource.Id.btn_search);
            _progressDialog = new ProgressDialog(ContainerActivity);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);
            btn_search.Click += Btn_search_Click;
            return view;

        }

        /// <summary>
        /// Connectivity is checked first, so a device with no connection gets the network message
        /// even when the phone field is empty.
        /// </summary>
        private void Btn_search_Click(object sender, EventArgs e)
        {
            if (!CommonHelperClass.IsConnectivityAvailable(ContainerActivity))
            {
                DialogHelper.ShowDialogAlert("Error", Constants.strNoInternet, ContainerActivity);
            }
            else if (string.IsNullOrEmpty(edit_loginid.Text))
            {
                DialogHelper.ShowDialogAlert("Alert", "Please Enter Phone Number", ContainerActivity);
            }
           
            else
            {
                _progressDialog.Show();
                SearchUserList();
            }
        }


        /// <summary>
        /// Name, state and district are fixed at empty strings and 0, so the phone number is the
        /// only non-empty criterion sent to GetUserDetails.
        /// </summary>
        private async void SearchUserList()
         {

             LoginHttpServices services = new LoginHttpServices();
             Model.User userobj = new Model.User();

             var ContactNo = edit_loginid.Text;
             var Name = "";
            var StateName = "";
            int DistrictId = 0;

            try {
                 userobj.userdetails = await services.GetUserDetails(ContactNo, Name, StateName,DistrictId);

                 // A null result shows "No Data Found", while an empty non-null list binds an
                 // empty adapter.
                 if (userobj.userdetails != null)
                 {
                     _progressDialog.Hide();
                     // No item click handler is attached here, unlike the merchant search.
                     var adapter = new OnlinePaymentAdapter(ContainerActivity, userobj.userdetails);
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

             catch (Exception ex)
             {
                 // Any failure shows a generic error, and the finally block then hides the dialog.
                 DialogHelper.ShowDialogAlert("Error", "Error occured.Please try again later!", ContainerActivity);
             }
             finally
             {
                 _progressDialog.Hide();
             }

         }
    }
}
