/*
 * Lets the user choose a date and view a potato rate page for it in a WebView, with the same timed
 * banner carousel as the other rate screens. If the launching intent carries the int extra
 * "GetRate" equal to 1, the page loads straight away. Otherwise the user taps the date field,
 * picks a day and presses search, which checks connectivity and that a date was chosen before
 * loading. Loading hides the search panel and sets searchShown to 0. OnBackPressed reads that flag
 * to decide between reopening this screen and going to MainActivity.
 */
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
using Android.Views;
using Android.Webkit;
using Android.Widget;
using NavigationDrawerLayout.Adapter;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using System;
using System.Linq;
using System.Timers;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "UPMarketRateActivity")]
    public class UPMarketRateActivity : Activity
    {
        private WebView webViewUPMarketRate;
        private TextView fromDate;
        private DateTime sdate;
        private LinearLayout layoutSearch, layoutDatePickerAttendance;
        private ProgressDialog _progressDialog;
        private Button search;
        private string date;
        private string selectlanguage;
        private string DeviceId;
        private ViewPager viewPager;
        private Timer timer;
        private TreeCatalog treeCatalog;
        private int GetRate;
        private int PotatoTypeId;
        public ISharedPreferences SL;
        /// <summary>
        /// Static and shared by all instances; reassigned from preferences in each OnCreate.
        /// </summary>
        private static string LanguageCodevalue;
        /// <summary>
        /// 1 while the search panel is showing, 0 after a page has been loaded; no other value is
        /// ever assigned.
        /// </summary>
        int searchShown = 1;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.UPMarketRate_Layout);
            Window.SetFlags(WindowManagerFlags.Secure, WindowManagerFlags.Secure);

            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);
            SL = GetSharedPreferences("Language", FileCreationMode.Private);
            LanguageCodevalue = SL.GetString("LanguageCodevalue", "en");
            // Stored codes other than "hi" and "bng" fall back to "en".
            selectlanguage = LanguageCodevalue == "hi" ? "hi" : LanguageCodevalue == "bng" ? "bng" : "en";
            // A missing extra yields 0, which leaves the search panel up and waits for the user.
            GetRate = Intent.GetIntExtra("GetRate", 0);
            layoutSearch = FindViewById<LinearLayout>(Resource.Id.layoutSearch);
            fromDate = FindViewById<TextView>(Resource.Id.fromDate);
            search = FindViewById<Button>(Resource.Id.search);
            webViewUPMarketRate = FindViewById<WebView>(Resource.Id.webViewUPMarketRate);
            layoutDatePickerAttendance = FindViewById<LinearLayout>(Resource.Id.layoutDatePickerAttendance);
            viewPager = FindViewById<ViewPager>(Resource.Id.viewPager);

            GetAllBannerImage();
            treeCatalog = new TreeCatalog();

            if (GetRate == 1)
            {
                // On this path no date has been picked yet, so date is still null and is
                // concatenated into the query as an empty value.
                ConnectAPI();
            }

            // Wires the date field's click handler once, for the life of this activity.
            bindsdate();

            search.Click += Search_Click;
        }


        private void Search_Click(object sender, EventArgs e)
        {
            // Connectivity is checked before the date; each failing check shows an alert and
            // returns before any load starts.
            if (!CommonHelperClass.IsConnectivityAvailable(this))
            {
                DialogHelper.ShowDialogAlert("Error", Constants.strNoInternet, this); return;
            }
            else if (string.IsNullOrEmpty(date))
            {
                DialogHelper.ShowDialogAlert("Error", "Please Enter a Date", this); return;
            }
            ConnectAPI();

        }
        private void bindsdate()
        {
            fromDate.Click += (sender, e) => {
                // Reset on every tap, so the picker always opens on today rather than on the last
                // choice.
                sdate = DateTime.Now;
                DatePickerDialog fromdate = new DatePickerDialog(this, (senderTime, eDate) =>
                {
                    sdate = eDate.Date;
                    // Two formats are kept: month-first for the query and day/abbreviated
                    // month/year for display. In a .NET custom format, "/" is replaced by the
                    // current culture's date separator.
                    date = (eDate.Date.ToString("MM/dd/yyyy"));
                    fromDate.Text = eDate.Date.ToString("dd/MMM/yyyy");
                }, sdate.Year, sdate.Month - 1, sdate.Day);
                fromdate.Show();
            };
        }




        #region Connect Api


        /// <summary>
        /// Despite async it contains no await, so it runs synchronously. It hides the search panel,
        /// records that results are showing, and leaves fetching and rendering the page to the
        /// WebView.
        /// </summary>
        private async void ConnectAPI()
        {
            layoutSearch.Visibility = Android.Views.ViewStates.Gone;
            searchShown = 0;
           
            webViewUPMarketRate.LoadUrl("http://api.croprates.example/Home/GetUpPotatoRate?date=" + date + "&PotatoTypeId=" + PotatoTypeId + "&selectlanguage=" + selectlanguage + "");
        }
        #endregion

        #region Auto Slider

        /// <summary>
        /// Same carousel logic as the other rate screens: on a non-null banner list, a four-second
        /// timer advances the pager on the UI thread and wraps back to page 0.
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
                        RunOnUiThread(() =>
                        {
                            // For three banners the pages run 0, 1, 2, 0; with zero or one banner
                            // page stays 0.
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
            // The timer is null if the banner list never arrived, so both calls are
            // null-conditional.
            timer?.Stop();
            timer?.Dispose();
            base.OnDestroy();
        }

        #endregion
        #region OnBackPressed Method

        public override void OnBackPressed()
        {
            // Both branches start a new activity and the Finish below removes this instance. From
            // results, a fresh copy of this screen shows the search panel again; from the search
            // panel, MainActivity opens.
            if(searchShown == 0)
            {
                Intent i = new Intent(this, typeof(UPMarketRateActivity));
                StartActivity(i);
            }
            else if (searchShown == 1)
            {
                Intent i = new Intent(this, typeof(MainActivity));
                StartActivity(i);
            }
            Finish();
        }
        #endregion

    }
}
