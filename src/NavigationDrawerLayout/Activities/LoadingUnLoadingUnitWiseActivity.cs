/*
 * Shows a unit-wise loading and unloading report for one year in a WebView, under a strip of
 * rotating banners. OnCreate wires up the views and starts the banner fetch. When the caller
 * passed GetRate = 1, it loads the report right away for a default year. Otherwise the user picks
 * a year and taps search, which goes through validFields to ConnectAPI. ConnectAPI hides the
 * search form and sets searchShown to 0, and OnBackPressed reads that flag to choose between a
 * fresh search form and MainActivity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using NavigationDrawerLayout.Adapter;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using System;
using System.Timers;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "LoadingUnLoadingUnitWiseActivity")]
    public class LoadingUnLoadingUnitWiseActivity : Activity
    {
        private ProgressDialog _progressDialog;
        private WebView webView1;
        private ViewPager viewPager;
        private Timer timer;
        Spinner spnYear;
        Button search;
        LinearLayout linearBind;
        LinearLayout linearMonthYear;
        LinearLayout layoutSVAHeader;

        /// <summary>
        /// "Select" is the placeholder row; validFields rejects it, so only the listed years reach
        /// the report request.
        /// </summary>
        string[] arrYear = new string[] { "Select", "2012", "2013", "2014", "2015", "2016", "2017", "2018", "2019", "2020", "2021", "2022", "2023", "2024", "2025" };

        string Year;
        private string currentMonth;
        private string currentYear;
        private int GetRate;
        /// <summary>
        /// 1 while the search form is showing, 0 once a report has been requested.
        /// </summary>
        int searchShown = 1;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Create your application here
            SetContentView(Resource.Layout.activity_unitwise_loading_unloading);
            // FLAG_SECURE blocks screenshots and hides this screen's content in the recent-apps
            // preview.
            Window.SetFlags(WindowManagerFlags.Secure, WindowManagerFlags.Secure);
            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);
            // Defaults to 0 when the extra is missing, and the screen then waits for a manual
            // search.
            GetRate = Intent.GetIntExtra("GetRate", 0);
            viewPager = FindViewById<ViewPager>(Resource.Id.view_pager);
            webView1 = FindViewById<WebView>(Resource.Id.WebView1);
            spnYear = FindViewById<Spinner>(Resource.Id.spnYear);

            currentMonth = DateTime.Now.Month.ToString();
            currentYear = DateTime.Now.Year.ToString();
            // In January the default year steps back by one, e.g. January 2024 gives "2023"; in
            // any other month the current year is used.
            if (Convert.ToInt32(currentMonth) == 1)
            {
                currentYear = Convert.ToString(Convert.ToInt32(currentYear) - 1);
            }
            search = FindViewById<Button>(Resource.Id.search);
            linearBind = FindViewById<LinearLayout>(Resource.Id.linearBind);
            linearMonthYear = FindViewById<LinearLayout>(Resource.Id.linearMonthYear);

            layoutSVAHeader = FindViewById<LinearLayout>(Resource.Id.layoutSVAHeader);

            // Not awaited, so the banners appear whenever that request finishes, whether or not
            // the report has loaded.
            GetAllBannerImage();
            if (GetRate == 1)
            {
                ConnectAPI(currentYear);
            }

            //Year Data Load
            var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, arrYear);
            spnYear.ItemSelected += spnYear_ItemSelected;
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spnYear.Adapter = adapter;
            search.Click += Search_Click;
        }

        private void spnYear_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            // Keeps the row's text rather than its index, e.g. position 3 gives "2014".
            Year = (spinner.GetItemAtPosition(e.Position)).ToString();
        }

        private void Search_Click(object sender, EventArgs e)
        {
            validFields();
        }

        private void validFields()
        {
            if (Year.Equals("Select"))
            {
                DialogHelper.ShowDialogAlert("Error", "Please Select Year", this);
                _progressDialog.Hide();
            }
            else
            {
                ConnectAPI(Year);
            }
        }
        /// <summary>
        /// Hides the header, result area, search button and year row so the WebView fills the
        /// screen, then records that a report is showing.
        /// </summary>
        private void ConnectAPI(string year)
        {
            layoutSVAHeader.Visibility = ViewStates.Gone;
            linearBind.Visibility = ViewStates.Gone;
            search.Visibility = ViewStates.Gone;
            linearMonthYear.Visibility = ViewStates.Gone;
            searchShown = 0;
            webView1.LoadUrl("http://api.marketinfo.example/Home/GetUnitLoadingUnloadingByYear?Year=" + year);
            webView1.Settings.JavaScriptEnabled = true;
        }

        public override void OnBackPressed()
        {
            if (searchShown == 0)
            {
                // The new instance gets no GetRate extra, so it opens on the empty search form
                // instead of reloading a report.
                Intent intent = new Intent(this, typeof(LoadingUnLoadingUnitWiseActivity));
                StartActivity(intent);
            }
            else if (searchShown == 1)
            {
                Intent intent = new Intent(this, typeof(MainActivity));
                StartActivity(intent);
            }
            Finish();
        }

        /// <summary>
        /// Fetches the banner list, binds it to the pager and starts a 4000 ms timer that moves one
        /// page per tick. Any exception is swallowed, which leaves the pager empty and timer null.
        /// </summary>
        private async void GetAllBannerImage()
        {
            MemberHttpResponce services = new MemberHttpResponce();
            BannerImageViewModel banner = new BannerImageViewModel();
            try
            {
                banner.banners = await services.GetAllBannerImage();
                if (banner.banners != null)
                {
                    viewPager.Adapter = new BannerImageAdapter(this, banner.banners);
                    timer = new Timer();
                    timer.Interval = 4000;
                    timer.Enabled = true;
                    int page = 0;
                    timer.Elapsed += (sender, args) =>
                    {
                        // Elapsed fires on a thread-pool thread, so the page change is posted to
                        // the UI thread. page wraps at the end: with 3 banners it goes 1, 2, 0, 1
                        // and so on.
                        RunOnUiThread(() =>
                        {
                            if (page < viewPager.Adapter.Count - 1)
                                page++;
                            else
                                page = 0;
                            viewPager.SetCurrentItem(page, true);
                        });
                    };
                }
            }
            catch { }
            finally { }

        }

        protected override void OnDestroy()
        {
            // Null-conditional because the timer exists only after a successful, non-null banner
            // fetch.
            timer?.Stop();
            timer?.Dispose();
            base.OnDestroy();
        }
    }
}
