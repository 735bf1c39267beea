/*
 * Shows a yearly capacity-loading report as a web page inside a WebView, with a rotating banner
 * strip above it. On start it reads the saved language, works out the previous month (rolling the
 * year back in January) and starts the banner fetch. If the Intent carries GetRate 1 it loads the
 * report right away; otherwise the user picks a year and taps search. Loading the report hides the
 * selector panels and sets searchShown to 0, which back navigation reads to choose between
 * reopening this screen and returning to MainActivity.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using NavigationDrawerLayout.Adapter;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using System;
using System.Timers;
using Exception = Java.Lang.Exception;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "CapacityLoadingUnitWiseActivity")]
    public class CapacityLoadingUnitWiseActivity : Activity
    {
        private ProgressDialog _progressDialog;
        private WebView webView1;
        private ViewPager viewPager;
        private Timer timer;
        private TreeCatalog treeCatalog;
        Spinner spnYear;
        Spinner spnMonth;
        Button search;
        LinearLayout linearBind;
        LinearLayout linearMonthYear;
        LinearLayout layoutSVAHeader;

        /// <summary>
        /// Spinner contents; index 0 is the "Select" placeholder that validFields rejects.
        /// </summary>
        string[] arrYear = new string[] { "Select", "2012", "2013", "2014", "2015", "2016", "2017", "2018", "2019", "2020", "2021", "2022", "2023", "2024", "2025" };
        string[] arrMonth = new string[] { "Select", "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };

        int MonthId;
        int YearId;
        string Year;
        string Month;
        public ISharedPreferences SL;
        private static string LanguageCodevalue;
        private string selectlanguage;
        private string currentMonth;
        private string currentYear;
        private int GetRate;
        private int preMonth;
        /// <summary>
        /// 1 while the year and month selectors are visible, 0 once ConnectAPI has replaced them
        /// with the report; OnBackPressed branches on it.
        /// </summary>
        int searchShown = 1;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Create your application here
            SetContentView(Resource.Layout.activity_GetAllCapacityLoading);
            // The Secure flag keeps the window's contents out of screenshots and off non-secure
            // displays.
            Window.SetFlags(WindowManagerFlags.Secure, WindowManagerFlags.Secure);
            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);
            SL = GetSharedPreferences("Language", FileCreationMode.Private);
            LanguageCodevalue = SL.GetString("LanguageCodevalue", "en");
            // Only "hi" and "bng" pass through; any other stored code, for example "fr", falls
            // back to "en".
            selectlanguage = LanguageCodevalue == "hi" ? "hi" :
                           LanguageCodevalue == "bng" ? "bng" :
                        "en";
            // Defaults to 0 when the extra is missing, which leaves the search form showing.
            GetRate = Intent.GetIntExtra("GetRate", 0);
            viewPager = FindViewById<ViewPager>(Resource.Id.view_pager);
            treeCatalog = new TreeCatalog();
            webView1 = FindViewById<WebView>(Resource.Id.WebView1);
            spnYear = FindViewById<Spinner>(Resource.Id.spnYear);
            spnMonth = FindViewById<Spinner>(Resource.Id.spnMonth);

            currentMonth = DateTime.Now.Month.ToString();
            currentYear = DateTime.Now.Year.ToString();
            // Works out the previous month. In March, preMonth is 2 and the year stays; in
            // January, preMonth is 12 and currentYear drops by one, so the pair names the month
            // just ended.
            if (Convert.ToInt32(currentMonth) == 1)
            {
                preMonth = 12;
                currentYear = Convert.ToString(Convert.ToInt32(currentYear) - 1);
            }
            else
            {
                 preMonth = Convert.ToInt32(currentMonth) - 1;
            }
            search = FindViewById<Button>(Resource.Id.search);
            linearBind = FindViewById<LinearLayout>(Resource.Id.linearBind);
            linearMonthYear = FindViewById<LinearLayout>(Resource.Id.linearMonthYear);

            layoutSVAHeader = FindViewById<LinearLayout>(Resource.Id.layoutSVAHeader);

            // Starts the banner fetch without awaiting it, so OnCreate continues while the request
            // runs.
            GetAllBannerImage();
            if (GetRate == 1)
            {
                // Automatic load: passes the previous month and its year and skips the spinners.
                ConnectAPI(Convert.ToString(preMonth), currentYear);
            }

            //Year Data Load
            var yearAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, arrYear);
            spnYear.ItemSelected += spnYear_ItemSelected;
            yearAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spnYear.Adapter = yearAdapter;

            var monthAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, arrMonth);
            spnMonth.ItemSelected += spnMonth_ItemSelected;
            monthAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spnMonth.Adapter = monthAdapter;
            search.Click += Search_Click;
        }

        /// <summary>
        /// Stores the chosen row's text, such as "March" or "Select"; validFields reads Month and
        /// Year from these fields rather than querying the spinners.
        /// </summary>
        private void spnMonth_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            Month = (spinner.GetItemAtPosition(e.Position)).ToString();
        }

        private void spnYear_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            Year = (spinner.GetItemAtPosition(e.Position)).ToString();
        }

        private void Search_Click(object sender, EventArgs e)
        {
            validFields();
        }

        private void validFields()
        {
            // Only the year is checked here; the "Select" placeholder stops the search with an
            // error dialog.
            if (Year.Equals("Select"))
            {
                DialogHelper.ShowDialogAlert("Error", "Please Select Year", this);
                _progressDialog.Hide();
            }
            else
            {
                // Maps the year text to its position in arrYear, not counting the placeholder:
                // "2012" gives 1, "2019" gives 8, "2025" gives 14.
                switch (Year)
                {
                    case "2012":
                        YearId = 1;
                        break;
                    case "2013":
                        YearId = 2;
                        break;
                    case "2014":
                        YearId = 3;
                        break;
                    case "2015":
                        YearId = 4;
                        break;
                    case "2016":
                        YearId = 5;
                        break;
                    case "2017":
                        YearId = 6;
                        break;
                    case "2018":
                        YearId = 7;
                        break;
                    case "2019":
                        YearId = 8;
                        break;
                    case "2020":
                        YearId = 9;
                        break;
                    case "2021":
                        YearId = 10;
                        break;
                    case "2022":
                        YearId = 11;
                        break;
                    case "2023":
                        YearId = 12;
                        break;
                    case "2024":
                        YearId = 13;
                        break;
                    case "2025":
                        YearId = 14;
                        break;
                }

                // The report request uses the chosen Year; the month argument is the previous
                // month computed in OnCreate, not the Month spinner.
                ConnectAPI(Convert.ToString(preMonth), Year);
            }
        }
        private void ConnectAPI(string month, string year)
        {
            // Hides the header, selectors and search button so the WebView shows the report alone,
            // and marks the form as gone for OnBackPressed.
            layoutSVAHeader.Visibility = ViewStates.Gone;
            linearBind.Visibility = ViewStates.Gone;
            search.Visibility = ViewStates.Gone;
            linearMonthYear.Visibility = ViewStates.Gone;
            searchShown = 0;
            // Only the year goes into the query string; the month parameter is not sent.
            webView1.LoadUrl("http://api.marketinfo.example/Home/GetUnitCapacityLoadingByYear?Year=" + year);
            webView1.Settings.JavaScriptEnabled = true;
        }

        public override void OnBackPressed()
        {
            if (searchShown == 0)
            {
                // From the report, back starts a fresh copy of this activity with no GetRate
                // extra, so it opens on the search form; Finish then removes the current copy.
                Intent intent = new Intent(this, typeof(CapacityLoadingUnitWiseActivity));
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
        /// Fetches banners, shows them in the ViewPager and advances one page every 4000 ms,
        /// wrapping to the first. Any exception in the fetch is caught and dropped, which leaves
        /// the pager empty and no timer running.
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
                    // System.Timers.Timer raises Elapsed on a thread-pool thread, so the page
                    // change is posted to the UI thread. The page variable is captured by the
                    // closure and persists between ticks: with 3 banners it goes 1, 2, 0, 1 and so
                    // on.
                    timer.Elapsed += (sender, args) =>
                    {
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
            // Stops the timer so no more ticks post work to a destroyed activity; the null checks
            // cover the case where banners never loaded.
            timer?.Stop();
            timer?.Dispose();
            base.OnDestroy();
        }
    }
}
