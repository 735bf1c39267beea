/*
 * Shows today's U.P. potato rates in a WebView, in the saved language, under banners that rotate
 * every four seconds. OnCreate resolves the language code, starts the banner fetch without
 * awaiting it, and loads the rate page for the current date at once. Back always returns to
 * MainActivity and finishes this screen.
 */
using System;
using System.Timers;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using NavigationDrawerLayout.Adapter;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "UpTodayRateActivity")]
    public class UpTodayRateActivity : Activity
    {
        private ViewPager viewPager;
        private Timer timer;
        private TextView tvTitle;
        private WebView webView1;
        public ISharedPreferences SL;
        private static string LanguageCodevalue;
        private string selectlanguage;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.UpTodaysRatePage);
            // FLAG_SECURE blocks screenshots and hides this screen's content in the recent-apps
            // preview.
            Window.SetFlags(WindowManagerFlags.Secure, WindowManagerFlags.Secure);

            SL = GetSharedPreferences("Language", FileCreationMode.Private);
            LanguageCodevalue = SL.GetString("LanguageCodevalue", "en");
            // Only "hi" and "bng" pass through. Any other stored code, and a missing one (read as
            // "en"), becomes "en".
            selectlanguage = LanguageCodevalue == "hi" ? "hi" : LanguageCodevalue == "bng" ? "bng" : "en";

            tvTitle = FindViewById<TextView>(Resource.Id.title);
            viewPager = FindViewById<ViewPager>(Resource.Id.viewPager);
            webView1 = FindViewById<WebView>(Resource.Id.webView1);

            GetAllBannerImage();

            // The date is built with "MM/dd/yyyy", e.g. 5 March 2024 gives "03/05/2024". In a .NET
            // custom format, "/" stands for the current culture's date separator.
            webView1.LoadUrl("http://api.croprates.example/Home/GetUpPotatoRate?date=" + DateTime.Now.ToString("MM/dd/yyyy") + "&PotatoTypeId=0&selectlanguage=" + selectlanguage + "");
            tvTitle.Text = "U.P. Today's Rate";
        }

        /// <summary>
        /// Binds the fetched banners to the pager and starts the rotation timer. If the fetch
        /// throws, the empty catch leaves the pager blank and timer null.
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
                    int page = 0;//Initial page index is 0
                                 //I want to change the page inside an interval
                    timer.Elapsed += (object sender, ElapsedEventArgs args) =>
                    {
                        // Elapsed runs on a thread-pool thread, so the page change has to be
                        // posted to the UI thread.
                        RunOnUiThread(() =>
                        {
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
            // Null-conditional because the timer exists only after a successful, non-null banner
            // fetch.
            timer?.Stop();
            timer?.Dispose();
            base.OnDestroy();
        }

        public override void OnBackPressed()
        {
            // MainActivity is started explicitly and this screen finished, whatever screen opened
            // this one.
            Intent i = new Intent(this, typeof(MainActivity));
            StartActivity(i);
            Finish();
        }
    }
}
