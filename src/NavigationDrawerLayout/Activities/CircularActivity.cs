/*
 * Shows a circular page loaded into a WebView under a banner carousel. OnCreate starts the banner
 * fetch without awaiting it and then loads the page. The banner timer advances the pager every
 * 4000 ms and is stopped in OnDestroy, and back always returns to MainActivity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Webkit;
using NavigationDrawerLayout.Adapter;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using System;
using System.Linq;
using Android.Support.V4.View;
using System.Timers;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "CircularActivity")]
    public class CircularActivity : Activity
    {
        private WebView webView1;
        private ViewPager viewPager;
        private Timer timer;
        private TreeCatalog treeCatalog;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.activity_circular);
            viewPager = FindViewById<ViewPager>(Resource.Id.view_pager);
            webView1 = FindViewById<WebView>(Resource.Id.WebView1);
            treeCatalog = new TreeCatalog();
            GetAllBannerImage();
            ConnectAPI();
        }

        /// <summary>
        /// Contains no await, so LoadUrl runs synchronously on the calling UI thread.
        /// </summary>
        private async void ConnectAPI()
        {
            webView1.LoadUrl("http://api.marketinfo.example/Home/Circular");
        }

        /// <summary>
        /// When the banner list is non-null, sets the pager adapter and starts a 4000 ms timer; any
        /// fetch exception is ignored and leaves no timer.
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
                        // Elapsed runs off the UI thread, so the pager update is posted back to
                        // it; page wraps to 0 after the last banner.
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
            // The null-conditional calls handle the case where no banners arrived and no timer was
            // created.
            timer?.Stop();
            timer?.Dispose();
            base.OnDestroy();
        }
        public override void OnBackPressed()
        {
            // Starts MainActivity explicitly rather than relying on the back stack, then finishes
            // this instance.
            Intent intent = new Intent(this, typeof(MainActivity));
            StartActivity(intent);
            Finish();
        }
    }
}
