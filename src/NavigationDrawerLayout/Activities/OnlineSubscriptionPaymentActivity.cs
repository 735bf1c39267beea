/*
 * Shows subscription plans for the member named in the Intent extras and lets the user pick one.
 * It then asks the server for a transaction id and opens a payment page in a browser with that id
 * and the member id. LoadTarget runs once from OnCreate, fills ListTarget and gives the list
 * adapter both ListTarget and tvtotalAmount. Payment_Click later reads the selection from the
 * IsSelected flags in ListTarget and the amount from the text of tvtotalAmount, so both must be
 * kept current by the adapter. Two rows open the phone dialer on fixed contact numbers.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label ="OnlineSubscriptionPaymentActivity")]
    public class OnlineSubscriptionPaymentActivity: Activity
    {
        TextView tvmemname, tvtotalAmount, tvMobile;
        ListView SMSCATEGorylistView;
        public ProgressDialog _progressDialog;
        string UserName, MobileNo;
        string ContactMobileNo;
        string AlContactMobileNo;
        /// <summary>
        /// Comes from the "UserId" extra and defaults to 0 when it is absent. It is sent as
        /// MerchantId and placed in the payment address.
        /// </summary>
        int MemberId;
        string RowCount;

        RelativeLayout rel_telephone, rel_altelephone;
        Button Payment,NewPlanbtn;
        /// <summary>
        /// Starts as an empty list and is replaced by the server's list in LoadTarget.
        /// </summary>
        List<SubscriptionMaster> ListTarget = new List<SubscriptionMaster>();
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.OnlineSubscriptionPaymentactivity);

            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);
            UserName = Intent.GetStringExtra("UserName");
            MobileNo = Intent.GetStringExtra("MobileNo");
            MemberId = Intent.GetIntExtra("UserId", 0);
            ContactMobileNo = "5550100001";
            AlContactMobileNo = "5550100002";
            SMSCATEGorylistView = FindViewById<ListView>(Resource.Id.SMSCATEGorylistView);
            tvmemname = FindViewById<TextView>(Resource.Id.tvmemname);
           
            tvMobile = FindViewById<TextView>(Resource.Id.tvmobileno);
            tvtotalAmount= FindViewById<TextView>(Resource.Id.tvtotalAmount);
            Payment = FindViewById<Button>(Resource.Id.Payment);
            rel_telephone = FindViewById<RelativeLayout>(Resource.Id.rel_telephone);
            rel_altelephone = FindViewById<RelativeLayout>(Resource.Id.rel_altelephone);
            NewPlanbtn = FindViewById<Button>(Resource.Id.NewPlanbtn);
           
           
            tvmemname.Text = UserName;
            tvMobile.Text = MobileNo;
            // ActionDial opens the dialer with the number filled in rather than placing the call.
            rel_telephone.Click += (object e, EventArgs i) =>
            {
                try
                {
                    Android.Net.Uri uri = Android.Net.Uri.Parse("tel:" + ContactMobileNo);
                    Intent intent = new Intent(Intent.ActionDial, uri);
                    StartActivity(intent);
                }
                catch (Exception a)
                {
                    _progressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Error", "Please Install Google Chrome!", this);

                }
                finally
                {
                    _progressDialog.Hide();
                }

            };
            rel_altelephone.Click += (object e, EventArgs i) =>
            {
                try
                {

                    Android.Net.Uri uri = Android.Net.Uri.Parse("tel:" + AlContactMobileNo);
                    Intent intent = new Intent(Intent.ActionDial, uri);
                    StartActivity(intent);
                }
                catch (Exception a)
                {
                    _progressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Error", "Please Install Google Chrome!", this);

                }
                finally
                {
                    _progressDialog.Hide();
                }

            };

            // LoadTarget is async void and returns at its first await. The payment buttons are
            // therefore wired while the plan list may still be loading.
            LoadTarget();
            Payment.Click += Payment_Click;
            NewPlanbtn.Click += NewPlanbtn_Click;
        }

        private void NewPlanbtn_Click(object sender, EventArgs e)
        {
            DialogHelper.ShowDialogAlert("Message", "For Developers", this);
        }

        /// <summary>
        /// The total text must not be empty or one of "0", "0.0" and "0.00", and at most one plan
        /// may be selected. Two ticked plans give a Count of 2 and stop here with a message before
        /// any network call.
        /// </summary>
        private async void Payment_Click(object sender, EventArgs e)
        {
            MemberHttpResponce service = new MemberHttpResponce();
            SubscriptionMaster model = new SubscriptionMaster();
            SubscriptionMaster subdetails = new SubscriptionMaster();

            model.subdetails = ListTarget?.Where(r => r.IsSelected).ToList();


            if (tvtotalAmount.Text == ""
                     || tvtotalAmount.Text == "0.0" || tvtotalAmount.Text =="0.00" || tvtotalAmount.Text == "0")
            {
                DialogHelper.ShowDialogAlert("Message", "Please Select atleast one Amount", this);
                return;
            }

            if (model.subdetails.Count > 1)
            {
                DialogHelper.ShowDialogAlert("Message", "Please Select One Subscription Type", this);
                return;
            }


            try
            {
                _progressDialog.Show();
                // Convert.ToDecimal parses with the current culture, so separators in the total
                // depend on the device locale. A parse failure lands in the catch block.
                model.TotalAmount = Convert.ToDecimal(tvtotalAmount.Text);
                model.MerchantId = MemberId;
                model.subdetails = ListTarget.Where(r => r.IsSelected).ToList();
                subdetails = await service.GetTransactionId(model);
                // A TransactionId of 0 means the server gave none, and its Message is shown
                // instead.
                if (subdetails.TransactionId != 0)
                {

                    int TransactionId = subdetails.TransactionId;

                    OpenPaymentUrl(TransactionId, MemberId);
                }
                else
                {
                    _progressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Message", subdetails.Message, this);
                }



            }
            catch (Exception ex)
            {
                _progressDialog.Hide();
                DialogHelper.ShowDialogAlert("Error", "Some Thing Error!", this);
            }
            finally
            {
                _progressDialog.Hide();
            }
        }


        /// <summary>
        /// Builds a browser-scheme address with the member and transaction ids as query values and
        /// hands it to ActionView. If no app handles that scheme, StartActivity throws and the
        /// catch asks the user to install the browser.
        /// </summary>
        private async void OpenPaymentUrl(int transactionId, int memberId)
        {
            try
            {

                _progressDialog.Show();
                Android.Net.Uri uri = Android.Net.Uri.Parse("googlechrome://navigate?url=https://lannotra.example/Payment.aspx?MemberId=" + memberId.ToString() + "&TransactionId=" + transactionId.ToString() );
                Intent paymentPaySuccess = new Intent(Intent.ActionView, uri);
                StartActivity(paymentPaySuccess);

             

            }
            catch (Exception ex)
            {
                _progressDialog.Hide();
                DialogHelper.ShowDialogAlert("Error", "Please Install Google Chrome!", this);
            }
            finally
            {
                _progressDialog.Hide();
            }

        }


        /// <summary>
        /// Offline, no request is made and a message is shown. A null list shows "No Data Found",
        /// while an empty list still gets an adapter with no rows.
        /// </summary>
        private async void LoadTarget()
        {
            if (!CommonHelperClass.IsConnectivityAvailable(this))
            {
                DialogHelper.ShowDialogAlert("Error", Constants.strNoInternet, this);
            }
            else
            {

                try
                {
                    _progressDialog.Show();
                    MemberHttpResponce service = new MemberHttpResponce();

                    ListTarget = await service.SubscriptionCategory_GetAll();
                    // RowCount is always null when the adapter receives it here.
                    RowCount = null;
                    if (ListTarget != null)
                    {
                        _progressDialog.Hide();
                        SMSCATEGorylistView.Adapter = new Adapter.SubscriptionListAdapter(Android.App.Application.Context, ListTarget, tvtotalAmount, RowCount);

                    }
                    else
                    {
                        _progressDialog.Hide();
                        DialogHelper.ShowDialogAlert("Alert", "No Data Found!", this);
                    }

                }
                catch (Exception ex)
                {
                    _progressDialog.Hide();
                    DialogHelper.ShowDialogAlert("Error", ex.Message, this);
                }
                finally
                {
                    _progressDialog.Hide();
                }

            }

        }
    }
}
