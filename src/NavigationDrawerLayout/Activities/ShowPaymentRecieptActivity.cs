/*
 * Shows the payment receipt for one transaction by loading a server page into a WebView, keyed by
 * the TransactionId intent extra.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Webkit;
using Android.Widget;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "ShowPaymentRecieptActivity")]
    public class ShowPaymentRecieptActivity : Activity
    {
        WebView webView1;
        int TransactionId;

        public ISharedPreferences SL;
        private static string LanguageCodevalue;
        string selectlanguage;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ShowPaymenRecieptLayout);

            SL = GetSharedPreferences("Language", FileCreationMode.Private);
            // The stored language is read with "en" as default; any code other than "hi" or "bng"
            // maps to "en".
            LanguageCodevalue = SL.GetString("LanguageCodevalue", "en");

            if (LanguageCodevalue == "hi")
            {
                selectlanguage = "hi";
                //I am using HINDI
            }
            else if (LanguageCodevalue == "bng")
            {
                selectlanguage = "bng";
                //I am using Bng
            }
            else
            {
                selectlanguage = "en";
                //I am using English
            }


            webView1 = FindViewById<WebView>(Resource.Id.webView1);
            // A missing extra gives 0, which is still sent as the transaction id.
            TransactionId = Intent.GetIntExtra("TransactionId", 0);


            PaymentRecieptGetByTransactionId();
        }
        /// <summary>
        /// Builds the receipt address by appending the transaction id as the txnid query value,
        /// e.g. 42 gives "...?txnid=42", and loads it with JavaScript enabled.
        /// </summary>
        private void PaymentRecieptGetByTransactionId()
        {
            string url = "https://portal.example/MemberBill.aspx?txnid=" + TransactionId.ToString();
            webView1.LoadUrl(url);
            webView1.Settings.JavaScriptEnabled = true;
        }
    }
}
