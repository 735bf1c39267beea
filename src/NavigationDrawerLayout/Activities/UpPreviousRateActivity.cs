/*
 * Shows Uttar Pradesh potato rates in a WebView for a chosen date and potato type. On creation,
 * date defaults to today and the potato types for the state are fetched into a spinner with a
 * "SELECT" entry first. The banner carousel is started in parallel, and the OneSignal id is
 * captured. Picking a spinner item copies that type's name and id into fields, and the date picker
 * updates date and the label. Search then checks connectivity and that the label no longer reads
 * "Enter Date" before loading the page with date, type id and language. The search panel stays
 * visible after a load.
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
using Com.OneSignal;
using NavigationDrawerLayout.Adapter;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using Square.Picasso;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "UpPreviousRateActivity")]
    public class UpPreviousRateActivity : Activity
    {
        WebView webView1;
        private TextView tvTitle, tvBody, tvDate, tvCollegeName;
        private TextView fromDate;
        private String DeviceId;
        private DateTime sdate;
        private LinearLayout layoutSearch, layoutDatePickerAttendance;
        private ProgressDialog _progressDialog;
        private Button search;
        private string date;
        private Spinner spnPotatotype;
        /// <summary>
        /// Holds the spinner's source list; after loading, index i here matches spinner position i,
        /// because the name array is built from this list after the placeholder is inserted.
        /// </summary>
        private List<PotatoType> potatoes = new List<PotatoType>();
        private string PotatoName;
        private int PotatoTypeId;
        public ISharedPreferences SL;
        /// <summary>
        /// Static and shared across instances; refreshed by every OnCreate.
        /// </summary>
        private static string LanguageCodevalue;
        private string selectlanguage;
        /// <summary>
        /// Fixed state name passed to the potato type request.
        /// </summary>
        private string StateName = "Uttar Pradesh";
        private ViewPager viewPager;
        private Timer timer;
        private TreeCatalog treeCatalog;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.UpPreviousRate_Layout);
            // Secure flag stops screenshots and hides the window in the recents preview.
            Window.SetFlags(WindowManagerFlags.Secure, WindowManagerFlags.Secure);

            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);
            SL = GetSharedPreferences("Language", FileCreationMode.Private);
            LanguageCodevalue = SL.GetString("LanguageCodevalue", "en");
            // Only "hi" and "bng" survive; every other stored code becomes "en".
            selectlanguage = LanguageCodevalue == "hi" ? "hi" : LanguageCodevalue == "bng" ? "bng" : "en";
            tvTitle = FindViewById<TextView>(Resource.Id.title);
            tvBody = FindViewById<TextView>(Resource.Id.body);
            tvDate = FindViewById<TextView>(Resource.Id.date);
            layoutSearch = FindViewById<LinearLayout>(Resource.Id.layoutSearch);
            fromDate = FindViewById<TextView>(Resource.Id.fromDate);
            search = FindViewById<Button>(Resource.Id.search);
            webView1 = FindViewById<WebView>(Resource.Id.webView1);
            layoutDatePickerAttendance = FindViewById<LinearLayout>(Resource.Id.layoutDatePickerAttendance);
            spnPotatotype = FindViewById<Spinner>(Resource.Id.spnPotatotype);
           
            viewPager = FindViewById<ViewPager>(Resource.Id.viewPager);

            // Gives date a value before any pick, in the same month-first format the picker
            // callback produces.
            date = DateTime.Now.ToString("MM/dd/yyyy");
            // Async void: starts the type fetch and returns at its first await, so the rest of
            // OnCreate runs while the request is in flight.
            BindPotatotype(StateName);
            GetAllBannerImage();
            treeCatalog = new TreeCatalog();
            bindsdate();
            // Saves the OneSignal user id into DeviceId whenever the callback is invoked.
            OneSignal.Current.IdsAvailable((userId, pushToken) => {
                DeviceId = userId;
            });

            tvTitle.Text = "Today's Rate";

            search.Click += Search_Click;
            tvDate.Visibility = ViewStates.Gone;
        }

        #region Bind Potato type spinner

        /// <summary>
        /// Shows the progress dialog, awaits the type list and, if it is not null, inserts the
        /// placeholder, attaches the selection handler and sets a string adapter of type names. A
        /// null list leaves the spinner without an adapter, and the dialog is hidden on every path
        /// by the finally block.
        /// </summary>
        private async void BindPotatotype(string stateName)
        {
            try
            {
                var service = new MemberHttpResponce();
                _progressDialog.Show();
                potatoes = await service.GetAllPotatotype(stateName);
                if (potatoes != null)
                {
                    // Placeholder at position 0 with id 0, so a spinner left on "SELECT" sends
                    // PotatoTypeId 0.
                    potatoes.Insert(0, new PotatoType() { PotatoTypeId = 0, PotatoTypeName = "SELECT" });
                    string[] ArrPotatoTypeName = potatoes.Select(x => x.PotatoTypeName).ToArray();
                    // Subscribed only after a successful fetch; one call per BindPotatotype call,
                    // and OnCreate makes exactly one.
                    spnPotatotype.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spnPotatotype_ItemSelected);
                    var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, ArrPotatoTypeName);
                    spnPotatotype.Adapter = adapter;


                    _progressDialog.Hide();
                }

            }
            catch (Exception)
            {
                _progressDialog.Hide();
            }
            finally
            {
                _progressDialog.Hide();
            }
        }

        private void spnPotatotype_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {

            // Position indexes potatoes directly, which relies on the adapter having been built
            // from this same list; position 0 gives "SELECT" and id 0.
            PotatoName = potatoes[e.Position].PotatoTypeName;
            PotatoTypeId = potatoes[e.Position].PotatoTypeId;
           
        }

        #endregion


        private void Search_Click(object sender, EventArgs e)
        {
            if (!CommonHelperClass.IsConnectivityAvailable(this))
            {
                DialogHelper.ShowDialogAlert("Error", Constants.strNoInternet, this); return;
            }
            else if (fromDate.Text == "Enter Date")
            {
                DialogHelper.ShowDialogAlert("Error", "Please Enter a Date", this); return;
            }
            ConnectAPI();

        }
        private void bindsdate()
        {
            fromDate.Click += (sender, e) => {
                // Resets to now on every tap, so the picker opens on today.
                sdate = DateTime.Now;
                DatePickerDialog fromdate = new DatePickerDialog(this, (senderTime, eDate) =>
                {
                    sdate = eDate.Date;
                    // Month-first query format and a day/short-month/year label; "/" becomes the
                    // current culture's date separator.
                    date = (eDate.Date.ToString("MM/dd/yyyy"));
                    fromDate.Text = eDate.Date.ToString("dd/MMM/yyyy");
                }, sdate.Year, sdate.Month - 1, sdate.Day);
                fromdate.Show();
            };
        }




        #region Connect Api


        /// <summary>
        /// Synchronous despite async; unlike the other rate screens it leaves the search panel
        /// visible, so the user can change the date or type and search again.
        /// </summary>
        private async void ConnectAPI()
        {
            webView1.LoadUrl("http://api.croprates.example/Home/GetUpPotatoRate?date=" + date + "&PotatoTypeId=" + PotatoTypeId + "&selectlanguage=" + selectlanguage + "");
        }
        #endregion

        #region Auto Slider

        /// <summary>
        /// Fetches banners; a non-null list gets an adapter and a four-second timer that pages
        /// forward on the UI thread; exceptions are swallowed.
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
                            // Steps to the next page and wraps to 0 after the last; with one
                            // banner it stays on 0.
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
            // Stops and disposes the timer if the banner load created one, so no ticks arrive
            // after destruction.
            timer?.Stop();
            timer?.Dispose();
            base.OnDestroy();
        }

        #endregion

    }
}
