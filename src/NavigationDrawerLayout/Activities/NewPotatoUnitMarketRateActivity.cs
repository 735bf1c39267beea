/*
 * Shows new-potato market rates in a web view for a chosen date, with a rotating banner strip
 * above. OnCreate reads the language preference and the GetRate extra, starts loading banners,
 * loads rates at once when GetRate is 1, and wires the date picker and search button. A search
 * hides the search bar and loads the server's rate page for the stored date and language;
 * searchShown records that, and OnBackPressed uses it to reopen a fresh copy of this screen or
 * return to MainActivity.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V7.App;

using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Newtonsoft.Json;
using NavigationDrawerLayout.Model;
using System.Linq;
using Android.Util;
using Android.Support.V4.View;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;
using Android.Graphics;
using System.Timers;
using Android.Content;
using NavigationDrawerLayout.Adapter;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "NewPotatoUnitMarketRateActivity")]
    public class NewPotatoUnitMarketRateActivity : Activity
    {
      
        WebView webViewNewPotato;
        TextView fromDate;
        string DeviceId;
        DateTime sdate;
        LinearLayout layoutSearch,layoutDatePickerAttendance;
        ProgressDialog _progressDialog;
        Button search;
        private   string date;
        ViewPager viewPager;
        Timer timer;
        TreeCatalog treeCatalog;
        int GetRate;

        public ISharedPreferences SL;
        static string LanguageCodevalue;
        string selectlanguage;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.NewPotatoUnitMarketRate);

            Window.SetFlags(WindowManagerFlags.ForceNotFullscreen, WindowManagerFlags.ForceNotFullscreen);

            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);

            SL = this.GetSharedPreferences("Language", FileCreationMode.Private);
            LanguageCodevalue = SL.GetString("LanguageCodevalue", "en");
            // Any stored code other than "hi" or "bng" falls back to "en" before it is sent to the
            // server.
            selectlanguage = (LanguageCodevalue == "hi") ? "hi" : (LanguageCodevalue == "bng") ? "bng" : "en";

            GetRate = Intent.GetIntExtra("GetRate", 0);

            layoutSearch = FindViewById<LinearLayout>(Resource.Id.layoutSearch);
            fromDate = FindViewById<TextView>(Resource.Id.fromDate);
            search = FindViewById<Button>(Resource.Id.search);
           

            webViewNewPotato = FindViewById<WebView>(Resource.Id.webViewNewPotato);
            layoutDatePickerAttendance = FindViewById<LinearLayout>(Resource.Id.layoutDatePickerAttendance);
            viewPager = FindViewById<ViewPager>(Resource.Id.pager);

            GetAllBannerImage();

            treeCatalog = new TreeCatalog();
            // When opened with GetRate 1 the rates load straight away; date is still null then, so
            // the Date parameter goes out empty.
            if (GetRate == 1)
            {
                ConnectAPI();
            }
          
            bindsdate();
            search.Click += Search_Click;
        }

        /// <summary>
        /// Each tap opens a picker starting from today. The picker counts months from zero, so the
        /// month is passed as Month - 1 (month 3 is passed as 2). The chosen date is kept twice: as
        /// MM/dd/yyyy in date for the query string and as dd/MMM/yyyy for display.
        /// </summary>
        private void bindsdate()
        {
            fromDate.Click += (sender, e) =>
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
        /// Checks connectivity first, then requires a picked date; only when both pass are the
        /// rates loaded.
        /// </summary>
        private void Search_Click(object sender, EventArgs e)
        {
            if (!CommonHelperClass.IsConnectivityAvailable(this))
            {
                DialogHelper.ShowDialogAlert("Error", Constants.strNoInternet, this);
                return;
            }
          else  if (string.IsNullOrEmpty(date))
            {
                DialogHelper.ShowDialogAlert("Error", "Please Enter a Date", this);
            }
            else
            {
                ConnectAPI();
            }
            

        }

        /// <summary>
        /// Hides the search bar and sets searchShown to 0 before loading the page, so a later back
        /// press reopens this screen with the search bar instead of leaving it.
        /// </summary>
        private async void ConnectAPI()
        {
            layoutSearch.Visibility = ViewStates.Gone;
            searchShown = 0;
            webViewNewPotato.LoadUrl("http://api.market-rates.example/Home/BindNewPotatoMarketRate?Date="+date+ "&selectlanguage="+selectlanguage + "");
        }

        /// <summary>
        /// 1 while the search bar is showing, 0 once rates have been loaded; read only by
        /// OnBackPressed.
        /// </summary>
        private int searchShown = 1;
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
                    // System.Timers raises Elapsed on a thread-pool thread, hence the
                    // RunOnUiThread hop before touching the pager.
                    timer = new Timer();
                    timer.Interval = 4000;
                    timer.Enabled = true; // Enable it
                    int page = 0;
                    timer.Elapsed += delegate
                    {
                        RunOnUiThread(() =>
                        {
                            // Advances one page every 4000 ms and wraps to the first after the
                            // last: with three banners the pages go 0, 1, 2, 0.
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
        /// Stopping and disposing the timer keeps it from paging a destroyed view; the null checks
        /// cover the case where banners never loaded and no timer was created.
        /// </summary>
        protected override void OnDestroy()
        {
            timer?.Stop();
            timer?.Dispose();
            base.OnDestroy();
        }
        /// <summary>
        /// Both branches finish this instance. The fresh intent carries no GetRate extra, so the
        /// reopened screen reads 0 and waits for a new search.
        /// </summary>
        public override void OnBackPressed()
        {
            if (searchShown == 0)
            {
                var intent = new Intent(this, typeof(NewPotatoUnitMarketRateActivity));
                this.StartActivity(intent);
            }
            else if(searchShown == 1)
            {
                var intent = new Intent(this, typeof(MainActivity));
                this.StartActivity(intent);
            }
            this.Finish();
        }

       
    }
}
