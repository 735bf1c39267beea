/*
 * Shows today's rates in a WebView, with an auto-rotating banner carousel above them. OnCreate
 * reads the saved language code, binds the views and starts the banner fetch without waiting for
 * it. It registers a OneSignal id callback, then points the WebView at a server page whose query
 * carries DeviceId and the language. When the banner list arrives, a four-second timer advances
 * the ViewPager on the UI thread, and OnDestroy stops and disposes that timer. Back always opens
 * MainActivity and finishes this screen.
 */
using System;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Com.OneSignal;
using Com.OneSignal.Abstractions;
using NavigationDrawerLayout.Adapter;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using Square.Picasso;
using File = Java.IO.File;
using Path = System.IO.Path;
using Stream = System.IO.Stream;
using Uri = Android.Net.Uri;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "SingleNotificationActivity")]
    public class SingleNotificationActivity : Activity
    {
        private ViewPager viewPager;
        private Timer timer;
        private TextView tvTitle, tvBody, tvDate, tvCollegeName;
        private String DeviceId;
        private ProgressDialog _progressDialog;
        private WebView webView1;
        private TreeCatalog treeCatalog;
        public ISharedPreferences SL;
        /// <summary>
        /// Static, so every instance of this activity shares one value; each OnCreate overwrites it
        /// from preferences before it is read.
        /// </summary>
        private static string LanguageCodevalue;
        private string selectlanguage;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.NotificationDetail_Layout);
            // The Secure flag blocks screenshots and blanks this window in the recent-apps
            // preview.
            Window.SetFlags(WindowManagerFlags.Secure, WindowManagerFlags.Secure);

            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);
            SL = GetSharedPreferences("Language", FileCreationMode.Private);
            LanguageCodevalue = SL.GetString("LanguageCodevalue", "en");
            // Only "hi" and "bng" pass through unchanged; any other stored code, such as "fr",
            // maps to "en", so the query below carries one of three values.
            selectlanguage = LanguageCodevalue == "hi" ? "hi" : LanguageCodevalue == "bng" ? "bng" : "en";

            tvTitle = FindViewById<TextView>(Resource.Id.title);
            tvBody = FindViewById<TextView>(Resource.Id.body);
            tvDate = FindViewById<TextView>(Resource.Id.date);
            tvCollegeName = FindViewById<TextView>(Resource.Id.tvCollegeName);
            viewPager = FindViewById<ViewPager>(Resource.Id.viewPager);
            webView1 = FindViewById<WebView>(Resource.Id.webView1);



            // Async void with no await here: the method runs until its first await and then
            // returns, so OnCreate carries on while the banners download; its failures are
            // swallowed inside and never reach this caller.
            GetAllBannerImage();
            treeCatalog = new TreeCatalog();


            // Stores the OneSignal user id in DeviceId whenever the library invokes this callback.
            OneSignal.Current.IdsAvailable((userId, pushToken) => {
                DeviceId = userId;

            });


            // The body text view is hidden because the content is rendered by the WebView below
            // instead.
            tvBody.Visibility = ViewStates.Gone;
            // The query is built by plain concatenation with no URL encoding; a null DeviceId is
            // concatenated as an empty string.
            webView1.LoadUrl("http://api.croprates.example/home/GetHTMLMessageToday?deviceId=" + DeviceId + "&selectlanguage="+ selectlanguage + "");
            tvTitle.Text = "Today's Rate";
            tvDate.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Downloads the banner list and, if it is not null, binds it to the ViewPager and starts a
        /// repeating timer that turns the pages; any exception leaves the pager without an adapter
        /// and no timer.
        /// </summary>
        private async void GetAllBannerImage()
        {          
            var services = new MemberHttpResponce();
            BannerImageViewModel banner = new BannerImageViewModel
            { };
            try
            {
                banner.banners = await services.GetAllBannerImage();
                if (banner.banners != null)
                {
                    viewPager.Adapter = new BannerImageAdapter(this, banner.banners);
                 
                    timer = new Timer();
                    timer.Interval = 4000;
                    timer.Enabled = true;
                    // page is captured by the Elapsed closure below, so it keeps its value from
                    // one tick to the next.
                    int page = 0;//Initial page index is 0
                                 //I want to change the page inside an interval
                    timer.Elapsed += (object sender, ElapsedEventArgs args) =>
                    {
                        // System.Timers.Timer raises Elapsed on a thread-pool thread, and views
                        // may only be changed on the UI thread, so the page change is posted
                        // there.
                        RunOnUiThread(() =>
                        {
                            // With Count 3 the sequence runs 0, 1, 2, 0, 1 and so on; with Count 1
                            // or 0 the condition is false and page stays 0.
                            if (page < viewPager.Adapter.Count - 1) { page++; } else { page = 0; }//If my pager has come to the end, then ill restart pager at index 0, other wise ill increase page & show the next page
                            viewPager.SetCurrentItem(page, true);
                        });
                    };
                }

            }
            catch 
            {
               
            }
            finally
            {

            }
        }

        protected override void OnDestroy()
        {
            // Null-conditional because the timer exists only once a non-null banner list has
            // arrived; it is stopped before disposal so no further ticks are raised.
            timer?.Stop();
            timer?.Dispose();
            base.OnDestroy();
        }
        #region Connect Api


        /// <summary>
        /// Fetches the message for DeviceId, removes every "/" character from it (so "a/b" becomes
        /// "ab"), wraps it in html tags and renders it as formatted text; a null result or an
        /// exception shows an alert, and the progress dialog is hidden in every case.
        /// </summary>
        private async void ConnectAPI()
        {
            try
            {
                var message = await new MemberHttpResponce().GetMessageByDate(DeviceId);
                if (message != null)
                {
                    message = message.Replace("/", "");
                    tvBody.TextFormatted = Html.FromHtml("<html>" + message + "</html>");
                }
                else
                    DialogHelper.ShowDialogAlert("Error", "No Data Found", this);
            }
            catch (Exception)
            {
                DialogHelper.ShowDialogAlert("Error", "Error occured.Please try again later!", this);
            }
            finally
            {
                _progressDialog.Hide();
            }
        }
        #endregion

        /// <summary>
        /// Starts MainActivity and finishes this one, instead of returning to whatever opened this
        /// screen.
        /// </summary>
        public override void OnBackPressed()
        {
            Intent i = new Intent(this, typeof(MainActivity));
            StartActivity(i);
            Finish();
        }
    }
}
