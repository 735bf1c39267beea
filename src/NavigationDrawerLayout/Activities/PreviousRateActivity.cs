/*
 * Shows a day's rate message in a WebView for a date the user picks, beneath a banner carousel.
 * OnCreate reads the saved language, starts loading banners, wires the date picker and search
 * button and registers for the push device id. The picker writes two forms of the same date: a
 * day-first display form into fromDate and a month-first form into the date field. Search_Click
 * then loads a page whose query carries the device id, that month-first date and the language.
 * OnDestroy stops and disposes the carousel timer.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Com.OneSignal;
using System;
using System.Timers;
using NavigationDrawerLayout.Helpers;



namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "PreviousRateActivity")]
    public class PreviousRateActivity : Activity
    {
        WebView webView1;

        TextView tvTitle, tvBody,tvDate, tvCollegeName, fromDate;
        string DeviceId;
        DateTime sdate;

        private LinearLayout layoutSearch, layoutDatePickerAttendance;
        private ProgressDialog _progressDialog;
        Button search;
        string date;

        public ISharedPreferences SL;
        private static string LanguageCodevalue;
        string selectlanguage;
        Android.Support.V4.View.ViewPager viewPager;
        Timer timer;
        TreeCatalog treeCatalog;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.PreviousRateLayout);
            // The Secure flag keeps this window's content out of screenshots and non-secure
            // displays.
            this.Window.SetFlags(Android.Views.WindowManagerFlags.Secure, Android.Views.WindowManagerFlags.Secure);
            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);
            SL = GetSharedPreferences("Language", FileCreationMode.Private);
            LanguageCodevalue = SL.GetString("LanguageCodevalue", "en");

            // "hi" and "bng" pass through as they are; any other stored code becomes "en" for the
            // request.
            if (LanguageCodevalue == "hi")
            { selectlanguage = "hi"; }
            else if (LanguageCodevalue == "bng")
            { selectlanguage = "bng"; }
            else
            { selectlanguage = "en"; }

            tvTitle = FindViewById<TextView>(Resource.Id.title);
            tvBody = FindViewById<TextView>(Resource.Id.body);
            tvDate = FindViewById<TextView>(Resource.Id.dateTime);
          
            layoutSearch = FindViewById<LinearLayout>(Resource.Id.layoutSearch);
            fromDate = FindViewById<TextView>(Resource.Id.id_fromDate);
            search = FindViewById<Button>(Resource.Id.btn_search);
            webView1 = FindViewById<WebView>(Resource.Id.webView1);
            layoutDatePickerAttendance = FindViewById<LinearLayout>(Resource.Id.layoutDatePickerAttendance);
            viewPager = FindViewById<Android.Support.V4.View.ViewPager>(Resource.Id.viewPager1);
            GetAllBannerImage();
            treeCatalog = new TreeCatalog();
            bindsdate();
            OneSignal.Current.IdsAvailable((userId, pushToken) =>
            {
                DeviceId = userId;
            });
            tvTitle.Text = "Today's Rate";
            search.Click += Search_Click;
            tvDate.Visibility = ViewStates.Gone;

        }
        /// <summary>
        /// An unpicked date is detected by fromDate still reading exactly "Enter Date". A picked
        /// date replaces that text, so the check passes from then on.
        /// </summary>
        private void Search_Click(object sender, EventArgs e)
        {

            if (!CommonHelperClass.IsConnectivityAvailable(this))
            {
              DialogHelper.ShowDialogAlert("Error", Constants.strNoInternet, this);
            }

            else if (fromDate.Text == "Enter Date")
            {
                DialogHelper.ShowDialogAlert("Error", "Please Enter a Date", this);
            }
            else
            ConnectAPI();
        }

        /// <summary>
        /// Each tap resets sdate to now, so the picker always opens on today rather than the last
        /// pick. DatePickerDialog months are zero-based, hence Month - 1: March goes in as 2, and
        /// eDate.Date comes back with ordinary month numbers.
        /// </summary>
        private void bindsdate()
        {
            fromDate.Click += delegate (object sender, EventArgs e)
            {


                sdate = DateTime.Now;
                DatePickerDialog date = new DatePickerDialog(this, delegate (object senderTime, DatePickerDialog.DateSetEventArgs eDate)
                {

                    sdate = eDate.Date;
                    // The request form is month first and the display form is day first with an
                    // abbreviated month. In both patterns, "/" becomes the current culture's date
                    // separator.
                    this.date = eDate.Date.ToString("MM/dd/yyyy");
                    fromDate.Text = eDate.Date.ToString("dd/MMM/yyyy");

                }, sdate.Year, sdate.Month - 1, sdate.Day);
                date.Show();


            };
        }
        /// <summary>
        /// This is async void and is started from OnCreate. Any failure is swallowed, leaving the
        /// pager without an adapter and no timer running.
        /// </summary>
        private async void GetAllBannerImage()
        {
            NavigationDrawerLayout.HttpServices.MemberHttpResponce services = new NavigationDrawerLayout.HttpServices.MemberHttpResponce();
            NavigationDrawerLayout.Model.BannerImageViewModel banner = new NavigationDrawerLayout.Model.BannerImageViewModel();
            try
            {
                banner.banners = await services.GetAllBannerImage();
                if (banner.banners != null)
                {
                    viewPager.Adapter = new NavigationDrawerLayout.Adapter.BannerImageAdapter(this, banner.banners);

                    // Every 4000 ms the page advances and wraps after the last banner, so with 3
                    // banners it shows 1, 2, 0, 1 and so on. The captured page variable persists
                    // between ticks, and the pager change is posted to the UI thread because
                    // Elapsed fires on a pool thread.
                    timer = new Timer();
                    timer.Interval = 4000;
                    timer.Enabled = true;
                    int page = 0;
                    timer.Elapsed += (sender, args) =>
                    {
                        RunOnUiThread(() =>
                        {
                            var nextPage = page + 1;
                            if (nextPage < viewPager.Adapter.Count)
                            {
                                page++;
                            }
                            else
                            {
                                page = 0;
                            }
                            viewPager.SetCurrentItem(page, smoothScroll: true);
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
            // The null-conditional calls cover the case where banners never loaded and no timer
            // was created.
            timer?.Stop();
            timer?.Dispose();
            base.OnDestroy();
        }
        private async void ConnectAPI()
        {
            // DeviceId is null if the push callback hasn't run yet. date is the month-first form
            // set by the picker.
            webView1.LoadUrl("http://api.lannotra.example/home/GetHTMLMessageByDate?deviceId="+DeviceId + "&Date="+date+"&selectlanguage="+selectlanguage);
        }

        /// <summary>
        /// Back opens MainActivity and finishes this screen.
        /// </summary>
        public override void OnBackPressed()
        {
            Intent dashboard = new Intent(this, typeof(MainActivity));

            StartActivity(dashboard);

            Finish();
        }
    }
}
