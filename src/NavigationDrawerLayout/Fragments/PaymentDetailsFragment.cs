/*
 * Shows the logged-in user's payment history and opens a bill page for a tapped payment.
 * OnCreateView reads the UserId string from the "Login" shared preferences, converts it to an int
 * and at once starts SearchPaymentDetailsList. That method fetches payments for the id and binds
 * them to a PaymentDetailsAdapter. Tapping an item passes its TransactionId to OpenPaymentUrl,
 * which starts a view intent for a URI in the Chrome browser scheme.
 */
using System;
using System.Net.Http;
using System.Text;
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

namespace NavigationDrawerLayout.Fragments
{
    public class PaymentDetailsFragment : FragmentBase
    {
        RecyclerView recyclerView_paymentlist;

        RecyclerView.LayoutManager mLayoutManager;

        /// <summary>
        /// Used only as a holder; its payments list receives the fetched rows.
        /// </summary>
        PaymentDetailsViewModel paymentobj = new PaymentDetailsViewModel();

        private ProgressDialog _progressDialog;
        public ISharedPreferences SR;
        private string UserId;
        int userid;
        
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
        Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.paymentdetailsview, container, false);

            // The "Login" preferences must hold a numeric UserId string, because it is converted
            // to an int here before the view is built.
            SR = ContainerActivity.GetSharedPreferences("Login", FileCreationMode.Private);
            UserId = SR.GetString("UserId", "");
            userid = Convert.ToInt32(UserId);

            recyclerView_paymentlist = view.FindViewById<RecyclerView>(Resource.Id.recyclerview_paymentlist);

            _progressDialog = new ProgressDialog(ContainerActivity);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);

            // Starts the fetch as soon as the view is built; the method returns at its first
            // await, so the view is returned while data loads.
            SearchPaymentDetailsList();

            return view;

        }

        private async void SearchPaymentDetailsList()
       {
           
            _progressDialog.Show();
            LoginHttpServices services = new LoginHttpServices();

            try
            {
                paymentobj.payments = await services.PaymentDetailsGetByUserId(userid);

                // A null result shows "No Data Found", while an empty non-null list binds an empty
                // adapter.
                if (paymentobj.payments != null)
                {
                    _progressDialog.Hide();
                    var adapter = new PaymentDetailsAdapter(ContainerActivity, paymentobj.payments);
                    recyclerView_paymentlist.SetAdapter(adapter);
                    recyclerView_paymentlist.SetLayoutManager(new LinearLayoutManager(Android.App.Application.Context, LinearLayoutManager.Vertical, false));
                    recyclerView_paymentlist.GetAdapter().NotifyDataSetChanged();
                    recyclerView_paymentlist.ScheduleLayoutAnimation();
                    // Each row's click passes that row's model to Adapter_ItemClick.
                    adapter.ItemClick += Adapter_ItemClick;
                }
                else
                {
                    DialogHelper.ShowDialogAlert("Error", "No Data Found", ContainerActivity);
                }
            }

            catch (Exception ex)
            {
                // Any failure in the fetch or the binding shows a generic error, and the finally
                // block then hides the dialog.
                DialogHelper.ShowDialogAlert("Error", "Error occured.Please try again later!", ContainerActivity);
            }
            finally
            {
                _progressDialog.Hide();
            }

        }


        private void Adapter_ItemClick(object sender, PaymentDetailsViewModel e)
        {
            OpenPaymentUrl(e.TransactionId);
        }

        private async void OpenPaymentUrl(int TransactionId)
        {
            try
            {
                _progressDialog.Show();

                var uri = Android.Net.Uri.Parse("googlechrome://navigate?url=https://memberportal.example/MemberBill.aspx?txnid=" + TransactionId.ToString());
                var intent = new Intent(Intent.ActionView, uri);

                Context.StartActivity(intent);
            }
           
            catch (Exception ex)
            {
                _progressDialog.Hide();

                DialogHelper.ShowDialogAlert("Error", "Please Install Google Chrome!", ContainerActivity);
            }
            finally
            {
                _progressDialog.Hide();   
            }

        }
    }
}
