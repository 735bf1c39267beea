/*
 * Shows all-India market rates for a chosen date and language in a WebView, with a banner carousel
 * that advances every four seconds. Picking a date stores it in two forms, a display label and a
 * request value. Search checks the network and that a date was picked, then hides the search panel
 * and loads the page. When launched with the GetRate extra set to 1, the page loads at once.
 * searchShown records whether the search panel is still visible and decides where Back goes.
 */
using System;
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
using Timer = System.Timers.Timer;
using ElapsedEventArgs = System.Timers.ElapsedEventArgs;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "AllIndiaMarketRateActivity")]
    public class AllIndiaMarketRateActivity : Activity
    {
        WebView webView1;
        private TextView tvTitle, tvBody, tvDate, tvCollegeName, fromDate;

        string DeviceId;
        DateTime sdate;
        LinearLayout layoutSearch;
        LinearLayout layoutDatePickerAttendance;
        Android.App.ProgressDialog _progressDialog;
        Button search;
        string date;
        ViewPager viewPager;
        Timer timer;
        TreeCatalog treeCatalog;
        int GetRate;
        public ISharedPreferences SL;
        /// <summary>
        /// 1 while the search panel is visible and 0 after a rate page has been loaded.
        /// </summary>
        int searchShown = 1;
        static string LanguageCodevalue;
        string selectlanguage;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.AllIndiaMarketRateLayout);

            // The secure flag blocks screenshots and hides the window's contents in the
            // recent-apps view.
            Window.SetFlags(WindowManagerFlags.Secure, WindowManagerFlags.Secure);

            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);


            SL = GetSharedPreferences("Language", FileCreationMode.Private);
            LanguageCodevalue = SL.GetString("LanguageCodevalue", "en");

            // Maps the stored code to "hi", "bng" or "en"; any other code becomes "en".
            selectlanguage = (LanguageCodevalue == "hi") ? "hi" : (LanguageCodevalue == "bng") ? "bng" : "en";

            // With GetRate 1, ConnectAPI runs before any date is picked. date is then null, and
            // string concatenation turns it into an empty Date value.
            GetRate = Intent.GetIntExtra("GetRate", 0);
            layoutSearch = FindViewById<LinearLayout>(Resource.Id.layout_search);
            fromDate = FindViewById<TextView>(Resource.Id.tvfromDate);
            search = FindViewById<Button>(Resource.Id.btnSearchAttendance);
            webView1 = FindViewById<WebView>(Resource.Id.webView1);
            layoutDatePickerAttendance = FindViewById<LinearLayout>(Resource.Id.AttendanceDatepickerLayout);
            viewPager = FindViewById<ViewPager>(Resource.Id.pager);

            GetAllBannerImage();
            treeCatalog = new TreeCatalog();
            if (GetRate == 1)
            {
                ConnectAPI();
            }
            // Only attaches the tap handler to the date label; nothing is picked yet.
            bindsdate();

            search.Click += Search_Click;
        }

        /// <summary>
        /// Each tap resets sdate to now, so the picker opens on today rather than on the last pick.
        /// The picker takes a zero-based month, hence Month - 1. On confirm, the request value uses
        /// month/day/year with numeric fields, while the label shows day, abbreviated month name
        /// and year.
        /// </summary>
        private void bindsdate()
        {
            fromDate.Click += delegate
            {
                sdate = DateTime.Now;
                DatePickerDialog datePickerDialog = new DatePickerDialog(this, (senderTime, eDate) =>
                {

                    sdate = eDate.Date;
                    date = eDate.Date.ToString("MM/dd/yyyy");
                    fromDate.Text = eDate.Date.ToString("dd/MMM/yyyy");

                }, sdate.Year, sdate.Month - 1, sdate.Day);
                datePickerDialog.Show();
            };
        }

        /// <summary>
        /// Search only proceeds once a date has been picked, unlike the GetRate launch path.
        /// </summary>
        private void Search_Click(object sender, EventArgs e)
        {
            if (!CommonHelperClass.IsConnectivityAvailable(this))
            {
                DialogHelper.ShowDialogAlert("Error", Constants.strNoInternet, this);
            }
            else if (string.IsNullOrEmpty(date))
            {
                DialogHelper.ShowDialogAlert("Error", "Please Enter a Date", this);
            }
            else
                ConnectAPI();
        }

        /// <summary>
        /// Hides the search panel and sets searchShown to 0, so Back reopens a fresh search screen.
        /// It then loads the rate page, passing the request date and language as query values.
        /// </summary>
        private async void ConnectAPI()
        {
            layoutSearch.Visibility = Android.Views.ViewStates.Gone;
            searchShown = 0;
            webView1.LoadUrl("http://api.marketrates.example/Home/GetAIndiaMarketRate?Date=" + date + "&selectlanguage=" + selectlanguage);
        }


        /// <summary>
        /// On a non-null banner list, sets the pager adapter and starts a 4000 ms repeating timer.
        /// System.Timers raises Elapsed off the UI thread, so the page change is posted with
        /// RunOnUiThread. With three banners, successive ticks show pages 1, 2, 0, 1 and so on. Any
        /// exception is swallowed and the carousel stays empty.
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
                    // Kept in a field so OnDestroy can stop it.
                    timer = new Timer();
                    timer.Interval = 4000;
                    timer.Enabled = true;
                    // Captured by the closure, so this one counter persists across ticks.
                    int page = 0;
                    timer.Elapsed += delegate
                    {
                        RunOnUiThread(() =>
                        {
                            if (page < viewPager.Adapter.Count - 1)
                            {
                                page++;
                            }
                            else
                            {
                                page = 0;
                            }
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

        /// <summary>
        /// Stops the timer so no tick moves the pager after destruction. The null checks cover the
        /// case where banners never loaded and no timer exists.
        /// </summary>
        protected override void OnDestroy()
        {
            timer?.Stop();
            timer?.Dispose();
            base.OnDestroy();
        }

        /// <summary>
        /// After a page load, Back starts a new instance of this activity without GetRate, which
        /// shows the search panel again; otherwise it goes to MainActivity. Both paths finish this
        /// instance.
        /// </summary>
        public override void OnBackPressed()
        {
            if (searchShown == 0)
            {
                Intent intent = new Intent(this, typeof(AllIndiaMarketRateActivity));
                StartActivity(intent);
            }
            else if (searchShown == 1)
            {
                Intent intent = new Intent(this, typeof(MainActivity));
                StartActivity(intent);
            }
            Finish();
        }
    }
}
