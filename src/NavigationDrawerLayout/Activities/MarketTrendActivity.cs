/*
 * Shows market-rate trends for a chosen block in a WebView, with an auto-scrolling banner carousel
 * above. OnCreate binds the views, starts the banner load and fills the block and date-range
 * spinners from MemberHttpResponce; the spinners' selection handlers copy BlockId, DateRangeId and
 * DateRange into fields that Search_Click validates. A DateRange of 100 marks the custom range,
 * which shows the date pickers and loads the trend by from and to dates through ConnectAPI; any
 * other range loads by block and range through ConnectAPIByRangeType. Either load hides the search
 * panel and sets searchShown to 0, which decides where the back button goes.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using NavigationDrawerLayout.Adapter;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "MarketTrendActivity")]
    public class MarketTrendActivity : Activity
    {
        ProgressDialog _progressDialog;
        public ISharedPreferences SL;
        static string LanguageCodevalue;
        private string selectlanguage;

        TextView fromDate, toDate;
        LinearLayout layoutSearch, lin_date;
        WebView webView1;
        ViewPager viewPager;
        Timer timer;

        Button search;
        Spinner spnBlock, spndateRangeType;
        /// <summary>
        /// A zero BlockId or DateRangeId means nothing usable is chosen, and Search_Click rejects
        /// it; DateRange 100 selects the custom-date path.
        /// </summary>
        int BlockId = 0, DateRangeId = 0, DateRange = 0;
        /// <summary>
        /// Empty until a date is picked, which Search_Click uses to detect a missing date; once set
        /// they hold the MM/dd/yyyy form sent in the query.
        /// </summary>
        private string from_datestring = "", to_datestring = "";
        private DateTime from_datetime, to_datetime;
        List<Unit> block = new List<Unit>();
        DateRangeTypeModel daterange = new DateRangeTypeModel();
        TreeCatalog treeCatalog;
        /// <summary>
        /// 1 while the search panel is showing, 0 once a trend has been loaded; OnBackPressed
        /// branches on it.
        /// </summary>
        private int searchShown = 1;
        private int GetRate;
        protected override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_marketrend);
            // The secure flag blocks screenshots and hides the window content in the recent-apps
            // preview.
            Window.SetFlags(Android.Views.WindowManagerFlags.Secure, Android.Views.WindowManagerFlags.Secure);

            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);

            SL = GetSharedPreferences("Language", FileCreationMode.Private);

            LanguageCodevalue = SL.GetString("LanguageCodevalue", "en");

            selectlanguage = LanguageCodevalue == "hi" ? "hi" : LanguageCodevalue == "bng" ? "bng" : "en";

            GetRate = Intent.GetIntExtra("GetRate", 0);
            

            layoutSearch = FindViewById<LinearLayout>(Resource.Id.layouttopSearch);
            lin_date = FindViewById<LinearLayout>(Resource.Id.lindateforDetailRate);

            fromDate = FindViewById<TextView>(Resource.Id.txtfromdate);
            toDate = FindViewById<TextView>(Resource.Id.txttodate);
            spnBlock = FindViewById<Spinner>(Resource.Id.spnBlock);

            spndateRangeType = FindViewById<Spinner>(Resource.Id.spndateRangeType);
            search = FindViewById<Button>(Resource.Id.btn_search);
            webView1 = FindViewById<WebView>(Resource.Id.webView1);
            viewPager = FindViewById<ViewPager>(Resource.Id.pager);

            GetAllBannerImage();

            // With GetRate 1 from the caller, a trend for block 1 and range 7 loads at once,
            // without waiting for the spinners.
            if (GetRate == 1)
            {
                ConnectAPIByRangeType(1, 7);
            }

            // Both spinner loads start without awaiting each other and share _progressDialog, so
            // whichever finishes first hides it.
            BindAllDateRange();
            BindBlock();

            treeCatalog = new TreeCatalog();
            bindfromdate();
            bindtodate(); 
            search.Click += Search_Click;
        }


        #region BindBlock
        /// <summary>
        /// Fills the block spinner with Blockname values in list order, so a spinner position
        /// indexes the same entry in block. A null response leaves block as a single "SELECT" entry
        /// with BlockId 0 and no adapter attached. Exceptions are absorbed after hiding the dialog.
        /// </summary>
        private async void BindBlock()
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                _progressDialog.Show();
                block = await service.GetAllBlock();

                if (block != null)
                {
                    string[] ArrBlockName = block.Select(x => x.Blockname).ToArray();
                    spnBlock.ItemSelected += spnBlock_ItemSelected;
                    var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, ArrBlockName);
                    spnBlock.Adapter = adapter;
                    _progressDialog.Hide();
                }

                else
                {
                    block = new List<Unit>();
                    block.Insert(0, new Unit { BlockId = 0, Blockname = "SELECT" });
                    _progressDialog.Hide();
                }
            }
            catch (Exception ex)
            {
                _progressDialog.Hide();
            }
            finally
            {
                _progressDialog.Hide();
            }
        }
        private void spnBlock_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Position maps straight into block; picking the third name, for example, gives
            // block[2].BlockId.
            BlockId = block.ElementAt(e.Position).BlockId;

        }
        #endregion

        /// <summary>
        /// Loads date-range types into spndateRangeType in TypeRangeList order. A null response
        /// leaves one "Custom" entry with TypeId 0 and TypeRange 100, with no adapter attached.
        /// </summary>
        private async void BindAllDateRange()
        {
            try
            {
                MemberHttpResponce service = new MemberHttpResponce();
                _progressDialog.Show();
                daterange.TypeRangeList = await service.GetAllDateRangeType();

                if (daterange.TypeRangeList != null)
                {
                    string[] ArrDateRangeName = daterange.TypeRangeList.Select(x => x.TypeRangeName).ToArray();
                    spndateRangeType.ItemSelected += spnDateRange_ItemSelected;
                    var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, ArrDateRangeName);
                    spndateRangeType.Adapter = adapter;
                    _progressDialog.Hide();
                }

                else
                {
                    daterange.TypeRangeList = new List<DateRangeTypeModel>();
                    daterange.TypeRangeList.Insert(0, new DateRangeTypeModel { TypeId = 0, TypeRangeName = "Custom", TypeRange = 100 });
                    _progressDialog.Hide();
                }
            }
            catch (Exception ex)
            {
                _progressDialog.Hide();
            }
            finally
            {
                _progressDialog.Hide();
            }
        }
        /// <summary>
        /// Copies the chosen entry's TypeId and TypeRange; a TypeRange of 100 reveals the from/to
        /// date row, any other value hides it.
        /// </summary>
        private void spnDateRange_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            DateRangeId = daterange.TypeRangeList.ElementAt(e.Position).TypeId;
            DateRange = daterange.TypeRangeList.ElementAt(e.Position).TypeRange;
            if (DateRange == 100)
            {
                lin_date.Visibility = ViewStates.Visible;
            }
            else
            {
                lin_date.Visibility = ViewStates.Gone;
            }
        }
        /// <summary>
        /// Validation stops at the first failure, each one shown as an alert built from a string
        /// resource. The day span comes from the last picked dates: the 1st to the 21st of a month
        /// is 20 days and is rejected, while the 1st to the 20th, 19 days, passes.
        /// </summary>
        private void Search_Click(object sender, EventArgs e)
        {
            TimeSpan days = to_datetime - from_datetime;
            if (!CommonHelperClass.IsConnectivityAvailable(this))
            {
                DialogHelper.ShowDialogAlert("Alert", Constants.strNoInternet, this);
            }

            else if (DateRange == 100)
            {
                if (from_datestring == "")
                {
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                    alert.SetTitle("Alert");
                    alert.SetMessage(Resource.String.alert_mktrend_fromdate);
                    alert.SetPositiveButton("Ok", (senderAlert, args) =>
                    {

                    });

                    alert.Show();
                }
                else if (to_datestring == "")
                {
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                    alert.SetTitle("Alert");
                    alert.SetMessage(Resource.String.alert_mktrend_todate);
                    alert.SetPositiveButton("Ok", (senderAlert, args) =>
                    {

                    });

                    alert.Show();
                }
                else if (days.Days >= 20)
                {
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                    alert.SetTitle("Alert");
                    alert.SetMessage(Resource.String.alert_mktrend_daterange);
                    alert.SetPositiveButton("Ok", (senderAlert, args) =>
                    {

                    });

                    alert.Show();
                }
                else if (BlockId == 0)
                {
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                    alert.SetTitle("Alert");
                    alert.SetMessage(Resource.String.alert_Rate_pleaseselectblock);
                    alert.SetPositiveButton("Ok", (senderAlert, args) =>
                    {

                    });

                    alert.Show();
                }
                else
                {
                    ConnectAPI();
                }

            }
            else if (DateRange != 100)
            {
                // Preset ranges need a nonzero DateRangeId and a block; the range value itself,
                // not its id, is what reaches the server.
                if (DateRangeId == 0)
                {
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                    alert.SetTitle("Alert");
                    alert.SetMessage(Resource.String.alert_Rate_Rangetype);
                    alert.SetPositiveButton("Ok", (senderAlert, args) =>
                    {

                    });

                    alert.Show();
                }
                else if (BlockId == 0)
                {
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                    alert.SetTitle("Alert");
                    alert.SetMessage(Resource.String.alert_Rate_pleaseselectblock);
                    alert.SetPositiveButton("Ok", (senderAlert, args) =>
                    {

                    });

                    alert.Show();
                }
                else
                {
                    ConnectAPIByRangeType(BlockId, DateRange);
                }
            }

        }
        /// <summary>
        /// Builds the trend URL from BlockId and the two MM/dd/yyyy date strings, hides the search
        /// panel and marks it hidden for OnBackPressed.
        /// </summary>
        private void ConnectAPI()
        {

            layoutSearch.Visibility = ViewStates.Gone;
            searchShown = 0;
            webView1.LoadUrl("http://api.marketrates.example/home/GetMarketRateTrend?BlockId=" + BlockId.ToString() + "&FromDate=" + from_datestring + "&ToDate=" + to_datestring);
            webView1.Settings.JavaScriptEnabled = true;


        }
        /// <summary>
        /// Same as ConnectAPI, but the server picks the period from dateRange instead of explicit
        /// dates.
        /// </summary>
        private void ConnectAPIByRangeType(int blockId, int dateRange)
        {
            layoutSearch.Visibility = ViewStates.Gone;
            searchShown = 0;
            webView1.LoadUrl("http://api.marketrates.example/home/GetMarketRateTrendByDateRange?BlockId=" + blockId.ToString() + "&DateRange=" + dateRange.ToString());
            webView1.Settings.JavaScriptEnabled = true;
        }
        /// <summary>
        /// Each tap reopens the picker at today's date; on selection, from_datetime feeds the
        /// 20-day check, from_datestring goes into the query and the label shows the dd/MMM/yyyy
        /// form.
        /// </summary>
        private void bindfromdate()
        {
            fromDate.Click += (object sender, EventArgs e) =>
            {
                from_datetime = DateTime.Now;
                DatePickerDialog dialog = new DatePickerDialog(this, (senderTime, eDate) =>
                {
                    from_datetime = eDate.Date;
                    from_datestring = eDate.Date.ToString("MM/dd/yyyy");
                    fromDate.Text = eDate.Date.ToString("dd/MMM/yyyy");


                }, from_datetime.Year, from_datetime.Month - 1, from_datetime.Day);

                dialog.Show();
            };
        }
        /// <summary>
        /// Mirror of bindfromdate for the to date, filling to_datetime, to_datestring and the
        /// toDate label.
        /// </summary>
        private void bindtodate()
        {
            toDate.Click += (object sender, EventArgs e) =>
            {
                to_datetime = DateTime.Now;
                DatePickerDialog dialog = new DatePickerDialog(this, (senderTime, eDate) =>
                {
                    to_datetime = eDate.Date;
                    to_datestring = eDate.Date.ToString("MM/dd/yyyy");
                    toDate.Text = eDate.Date.ToString("dd/MMM/yyyy");


                }, to_datetime.Year, to_datetime.Month - 1, to_datetime.Day);

                dialog.Show();
            };
        }
        /// <summary>
        /// Loads banner images into the ViewPager and starts a 4-second System.Timers timer that
        /// advances the page; any failure is absorbed and leaves neither a carousel nor a timer.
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

                    //Setting a timer for auto scrolling
                    timer = new Timer();
                    timer.Interval = 4000;
                    timer.Enabled = true;
                    int page = 0;
                    // Elapsed fires on a thread-pool thread, so the page change is posted to the
                    // UI thread. The captured page counter wraps: with three banners it goes 1, 2,
                    // 0, 1.
                    timer.Elapsed += (object sender, ElapsedEventArgs args) =>
                    {
                        RunOnUiThread(() =>
                        {
                            //scrolling logic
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
        /// Stopping and disposing the timer keeps Elapsed from posting page changes after the
        /// activity is gone; the null checks cover the case where no banners loaded.
        /// </summary>
        protected override void OnDestroy()
        {
            timer?.Stop();
            timer?.Dispose();
            base.OnDestroy();
        }
        /// <summary>
        /// After a trend has loaded, back starts a fresh MarketTrendActivity with its search panel
        /// showing and no GetRate extra; before that it goes to MainActivity. This instance
        /// finishes in both cases.
        /// </summary>
        public override void OnBackPressed()
        {
            if (searchShown == 0)
            {

            Intent i = new Intent(this, typeof(MarketTrendActivity));
            StartActivity(i);
            }
            else if (searchShown == 1)
            {

            Intent i = new Intent(this, typeof(MainActivity));
            StartActivity(i);
            }
            Finish();
            
        }
    }
}
