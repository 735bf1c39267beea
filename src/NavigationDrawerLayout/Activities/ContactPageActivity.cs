/*
 * Shows contact details: a contact page loaded into a WebView, a link line, a tappable phone row
 * and a rotating banner strip. OnCreate fills fixed contact strings, binds the views and starts
 * the banner fetch without awaiting it. It then wires the telephone row to the dialer and loads
 * the web page. The banner timer is stopped in OnDestroy; back uses the default behaviour because
 * it is not overridden.
 */
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Text;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using NavigationDrawerLayout.Adapter;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using System.Timers;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "ContactPageActivity")]
    public class ContactPageActivity : Activity
    {
        private ProgressDialog _progressDialog;
        private WebView webView1;
        RelativeLayout rel_mail;
        RelativeLayout rel_telephone;
        TextView txt_mail;
        TextView txt_face;
        private ViewPager viewPager;
        private Timer timer;
        private TreeCatalog treeCatalog;

        /// <summary>
        /// Fixed contact values set in OnCreate, not read from the Intent or from preferences.
        /// </summary>
        string MailId;
        string FaceBook;
        string MobileNo;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.activity_ContactPageDetails);
            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);
            MailId = "Drop us a line and we'll get back to you as fast as we can.Email us at info@contact.example .";
                FaceBook = "https://www.facebook.com/ExampleMarketPage";
                MobileNo = "5550100100";

            webView1 = FindViewById<WebView>(Resource.Id.WebView1);
            viewPager = FindViewById<ViewPager>(Resource.Id.view_pager);
            rel_mail = FindViewById<RelativeLayout>(Resource.Id.rel_mail);
            rel_telephone = FindViewById<RelativeLayout>(Resource.Id.rel_telephone);
            txt_mail = FindViewById<TextView>(Resource.Id.txt_mail);
            txt_face = FindViewById<TextView>(Resource.Id.txt_face);
            treeCatalog = new TreeCatalog();
            GetAllBannerImage();
            // FromHtml parses the string as HTML, and the Spannable buffer type keeps the result
            // as spans in the TextView.
            txt_face.SetText(Android.Text.Html.FromHtml(FaceBook), TextView.BufferType.Spannable);
            rel_telephone.Click += (e, i) =>
            {
                // ActionDial opens the dialer prefilled with MobileNo; the user still has to press
                // call, so no call permission is needed.
                var uri = Android.Net.Uri.Parse("tel:" + MobileNo);
                Intent intent = new Intent(Intent.ActionDial, uri);
                StartActivity(intent);
            };
            ConnectAPI();
        }

        /// <summary>
        /// Runs synchronously because the method contains no await.
        /// </summary>
        private async void ConnectAPI()
        {
            webView1.LoadUrl("http://api.marketinfo.example/home/contactus");
        }
        /// <summary>
        /// When the banner list is non-null, sets the pager adapter and starts a 4000 ms timer that
        /// moves to the next page and wraps to the first. Any exception from the fetch is ignored,
        /// leaving no adapter and no timer.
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
                        // Needed because System.Timers.Timer ticks on a pool thread, and views may
                        // only be touched on the UI thread.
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
            // Ends the ticks before the activity goes; timer is null if banners never loaded.
            timer?.Stop();
            timer?.Dispose();
            base.OnDestroy();
        }
    }
}
