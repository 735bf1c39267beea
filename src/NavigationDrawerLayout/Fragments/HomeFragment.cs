/*
 * Builds the home screen: it applies the saved UI language, inflates a grid of tappable tiles, two
 * auto-scrolling pagers and a statistics panel, and wires each tile to a screen. OnCreate sets the
 * locale before OnCreateView inflates the layout, so inflated strings follow the saved language.
 * OnCreateView then fires several unawaited async calls (version check, admin check, banner fetch,
 * statistics) that update views and hide the shared progress dialog when they finish. Most tiles
 * pass a destination label to ConnectAPI, which fetches the user's permission record on every tap
 * and either opens the target screen or shows a subscribe dialog. OnDestroyView stops the timers
 * that OnCreateView and GetAllBannerImage start for the pagers.
 */
using System;
using System.Linq;
using System.Text;
using System.Timers;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidHUD;
using Java.Util;
using NavigationDrawerLayout.Activities;
using NavigationDrawerLayout.Adapter;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using static Android.Support.Design.Widget.NavigationView;
using static Android.Support.V4.App.ActivityCompat;
using static Android.Support.V4.View.ViewPager;
using static Android.Views.View;
using AlertDialog = Android.App.AlertDialog;
using FragmentTransaction = Android.App.FragmentTransaction;

namespace NavigationDrawerLayout.Fragments
{
    /// <summary>
    /// Hosted in ContainerActivity from FragmentBase, which supplies the context, preference files,
    /// toolbar title and the version code used here; every in-place screen swap replaces whatever
    /// occupies homeFrameLayout.
    /// </summary>
    public class HomeFragment : FragmentBase
    {
        /// <summary>
        /// Top pager; it starts with an ImageAdapter over a TreeCatalog and is switched to server
        /// banners by GetAllBannerImage once the list arrives.
        /// </summary>
        ViewPager viewPager;
        /// <summary>
        /// Second pager, filled from BannerCatalog and advanced by bannerTimer.
        /// </summary>
        ViewPager viewpager2;
        TreeCatalog treeCatalog;
        BannerCatalog bannerCatalog;
        LinearLayout lin_TodayRate, lin_PreviousRate, lin_MyProfile;
        /// <summary>
        /// Request code passed to RequestPermissions in Lin_Historical_Click; because
        /// ContainerActivity is the requesting activity, the permission result is delivered to that
        /// activity rather than to this fragment.
        /// </summary>
        private const int REQUEST_PERMISSION_CODE = 1000;
        private LinearLayout lin_SpecialEvent;
        private LinearLayout lin_businessprofile;
        private LinearLayout lin_Message, lin_loding, lin_Historical;
        /// <summary>
        /// One dialog shared by every async method here: ConnectAPI shows it, and each async method
        /// hides it in its finally block, so a finished request, successful or failing, leaves it
        /// hidden.
        /// </summary>
        ProgressDialog _progressDialog;
        private LinearLayout lin_online;
        private LinearLayout lin_Contact;
        private LinearLayout lin_AllIndia;
        private LinearLayout lin_market;
        private LinearLayout lin_Corona;
        /// <summary>
        /// SR reads the Login preference file (id, name, mobile number, password) and SL the
        /// Language file; both are opened in private mode.
        /// </summary>
        public ISharedPreferences SR, SL;
        LinearLayout lin_MerchantList;
        /// <summary>
        /// Raw id string from the Login preferences; it is parsed with Convert.ToInt32 in several
        /// places, so each parse needs the stored value to be an integer string.
        /// </summary>
        string UserId;
        /// <summary>
        /// Language-prompt flag: "1", also the default when the key is absent, shows the prompt in
        /// OnCreate; "2" is stored once the user declines it.
        /// </summary>
        string MesAleart;
        private LinearLayout lin_unitbondprice;
        LinearLayout lin_UpTodayRate, lin_UpPreviousRate, lin_BusinessList, lin_AboutUs, lin_complaint, lin_marketRate, lin_gujratmarketRate, lin_appshare, lin_reviewapp, lin_markettrend, lin_paymentdetails, lin_videos, lin_unitwiseloding, lin_capacity, lin_newpotatorate, lin_UpMarketRate;
        /// <summary>
        /// Share text, a fixed greeting followed by the store link, assembled in OnCreateView and
        /// sent by Lin_appshare_Click.
        /// </summary>
        string url;
        /// <summary>
        /// Numeric form of UserId, parsed once in OnCreateView and forwarded to the subscribe
        /// dialog and the payment screen.
        /// </summary>
        int userid;
        string UserName;
        string MobileNo;
        string Password;
        /// <summary>
        /// Made visible by IsAdminChecking for admins; this code never hides it, so non-admins see
        /// whatever visibility the layout sets.
        /// </summary>
        CardView card_mareketrate;
        CardView card_gujratmareketrate;
        /// <summary>
        /// These text views are filled by GetCovidLiveStat; txtconfirmed is bound to the view id
        /// txtnew.
        /// </summary>
        TextView txtClick;
        TextView txtconfirmed;
        TextView txtreverd;
        TextView txtactive;
        TextView txtdeceased;
        /// <summary>
        /// Copied from the latest GetPermission result in ConnectAPI and overwritten on each tile
        /// tap, so they always reflect the most recent fetch.
        /// </summary>
        private bool IsYearlySMSSubscriber;
        private decimal PortalMemberAmt;
        /// <summary>
        /// Static, so the value is shared by every instance of this fragment in the process.
        /// </summary>
        private static string LanguageCodevalue;
        /// <summary>
        /// Result of the app-version check; 0 triggers the update dialog.
        /// </summary>
        int versionresponce;
        /// <summary>
        /// System.Timers timers raise Elapsed on a thread-pool thread, which is why their handlers
        /// post pager changes to the UI thread.
        /// </summary>
        System.Timers.Timer bannerTimer, bannerImageTimer;

        public override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);

            // Runs before OnCreateView: the language preferences are read here so the locale is
            // set before the layout is inflated.
            SL = ContainerActivity.GetSharedPreferences("Language", FileCreationMode.Private);
            LanguageCodevalue = SL.GetString("LanguageCodevalue", "en");
            MesAleart = SL.GetString("MesAleart", "1");
            // The prompt appears on every creation while the stored flag is "1"; OK writes nothing
            // here, so only No Thanks changes the flag.
            if (MesAleart == "1")
            {
                // The dialog text is literal English rather than a resource, so it reads the same
                // under every locale.
                AlertDialog.Builder alert = new AlertDialog.Builder(Activity);
                alert.SetTitle("Select Language Message");
                alert.SetMessage("Go to Select Language Page And Select Your Language ...");
                alert.SetPositiveButton("OK", (senderAlert, args) =>
                {
                    Intent i = new Intent(ContainerActivity, typeof(SelectLanguageActivity));
                    i.AddFlags(ActivityFlags.NewTask);
                    i.PutExtra("PageFlagCome", 2);
                    StartActivity(i);
                });
                alert.SetNegativeButton("No Thanks", (senderAlert, args) =>
                {
                    // Persisting "2" together with the current language code stops the prompt on
                    // later visits and leaves the language unchanged.
                    MesAleart = "2";
                    LanguageCodevalueinfo(LanguageCodevalue, MesAleart);
                    alert.Dispose();
                });
                alert.Show();
            }
            Android.Content.Res.Resources resources = Resources;
            Android.Util.DisplayMetrics metrics = resources.DisplayMetrics;
            Android.Content.Res.Configuration config = resources.Configuration;
            // GetString returns "en" when the key is missing, so the null branch is only reached
            // if null was stored; both branches end up with a locale, English by default.
            if (LanguageCodevalue != null)
            {
                config.SetLocale(new Locale(LanguageCodevalue));
            }
            else
            {
                config.SetLocale(new Locale("en"));
            }
            // UpdateConfiguration applies the locale to this Resources object, so string lookups
            // during inflation in OnCreateView use the chosen language.
            resources.UpdateConfiguration(config, metrics);
        }
       
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View rootView = inflater.Inflate(Resource.Layout.FragmentHome, container, false);

            viewPager = rootView.FindViewById<ViewPager>(Resource.Id.viewpager);
            viewpager2 = rootView.FindViewById<ViewPager>(Resource.Id.viewpager2);
            treeCatalog = new TreeCatalog();
            //setting adapter
            viewPager.Adapter = new ImageAdapter(ContainerActivity, treeCatalog);
            // Starts the version check without awaiting it; the rest of OnCreateView runs while
            // the request is pending.
            checkVersioncode(ContainerActivity.versioncode);
            _progressDialog = new ProgressDialog(ContainerActivity);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);

            GetCovidLiveStat();
            string downloadappurl = "https://play.google.com/store/apps/details?id=com.companyname.PotatoNotificationApp2";
            string appmessage = "Welcome to our India Potato- Daily Market Rate App.\nPlease click this link and download our app and get daily market rate\nThank you.\n";
            url = appmessage + downloadappurl;
            // Login values come from the Login preference file; missing keys default to empty
            // strings.
            SR = ContainerActivity.GetSharedPreferences("Login", FileCreationMode.Private);
            UserId = SR.GetString("UserId", "");
            MobileNo = SR.GetString("UserEmail", "");
            Password = SR.GetString("password", "");
            UserName = SR.GetString("UserName", "");
            // UserId must hold an integer string: Convert.ToInt32 throws FormatException on empty
            // or non-numeric text, and this call sits outside any try block.
            userid = Convert.ToInt32(UserId);

            // Each lookup needs its id in FragmentHome; a missing id returns null, and the Click
            // subscription further down would then throw NullReferenceException.
            lin_TodayRate = rootView.FindViewById<LinearLayout>(Resource.Id.lin_TodayRate);
            lin_PreviousRate = rootView.FindViewById<LinearLayout>(Resource.Id.lin_PreviousRate);
            lin_MyProfile = rootView.FindViewById<LinearLayout>(Resource.Id.lin_MyProfile);
            lin_SpecialEvent = rootView.FindViewById<LinearLayout>(Resource.Id.lin_SpecialEvent);
            lin_Message = rootView.FindViewById<LinearLayout>(Resource.Id.lin_Message);
            lin_loding = rootView.FindViewById<LinearLayout>(Resource.Id.lin_loding);
            lin_Historical = rootView.FindViewById<LinearLayout>(Resource.Id.lin_Historical);
            lin_online = rootView.FindViewById<LinearLayout>(Resource.Id.lin_online);
            lin_Contact = rootView.FindViewById<LinearLayout>(Resource.Id.lin_Contact);
            lin_AllIndia = rootView.FindViewById<LinearLayout>(Resource.Id.lin_AllIndia);
            lin_market = rootView.FindViewById<LinearLayout>(Resource.Id.lin_market);
            lin_MerchantList = rootView.FindViewById<LinearLayout>(Resource.Id.lin_MerchantList);
            lin_UpPreviousRate = rootView.FindViewById<LinearLayout>(Resource.Id.lin_UpPreviousRate);
            lin_UpTodayRate = rootView.FindViewById<LinearLayout>(Resource.Id.lin_UpTodayRate);
            lin_BusinessList = rootView.FindViewById<LinearLayout>(Resource.Id.lin_BusinessList);
            lin_AboutUs = rootView.FindViewById<LinearLayout>(Resource.Id.lin_AboutUs);
            lin_complaint = rootView.FindViewById<LinearLayout>(Resource.Id.lin_complaint);
            lin_marketRate = rootView.FindViewById<LinearLayout>(Resource.Id.lin_marketRate);
            lin_gujratmarketRate = rootView.FindViewById<LinearLayout>(Resource.Id.lin_gujratmarketRate);
            lin_unitbondprice = rootView.FindViewById<LinearLayout>(Resource.Id.lin_unitbondprice);
            lin_appshare = rootView.FindViewById<LinearLayout>(Resource.Id.lin_appshare);
            lin_reviewapp = rootView.FindViewById<LinearLayout>(Resource.Id.lin_reviewapp);
            lin_markettrend = rootView.FindViewById<LinearLayout>(Resource.Id.lin_markettrend);
            lin_paymentdetails = rootView.FindViewById<LinearLayout>(Resource.Id.lin_paymentdetails);
            lin_videos = rootView.FindViewById<LinearLayout>(Resource.Id.lin_videos);
            lin_unitwiseloding = rootView.FindViewById<LinearLayout>(Resource.Id.lin_unitwiseloding);
            lin_capacity = rootView.FindViewById<LinearLayout>(Resource.Id.lin_capacity);
            card_mareketrate = rootView.FindViewById<CardView>(Resource.Id.card_mareketrate);
            lin_newpotatorate = rootView.FindViewById<LinearLayout>(Resource.Id.lin_newpotatorate);
            lin_UpMarketRate = rootView.FindViewById<LinearLayout>(Resource.Id.lin_UpMarketRate);

            txtactive = rootView.FindViewById<TextView>(Resource.Id.txtactive);
            txtreverd = rootView.FindViewById<TextView>(Resource.Id.txtreverd);
            txtdeceased = rootView.FindViewById<TextView>(Resource.Id.txtdeceased);
            txtconfirmed = rootView.FindViewById<TextView>(Resource.Id.txtnew);
            txtClick = rootView.FindViewById<TextView>(Resource.Id.txtclick);
            // Underlines the text so it reads as a link; the click opens the statistics site
            // through an ACTION_VIEW intent handled by whichever app accepts the URI.
            txtClick.PaintFlags = PaintFlags.UnderlineText;
            txtClick.Click += delegate
            {
                Android.Net.Uri uri = Android.Net.Uri.Parse("https://www.covid19india.org");
                Intent intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            };

            // Both calls are unawaited async void methods; they finish later and update
            // card_mareketrate and viewPager when their responses arrive.
            IsAdminChecking();
            GetAllBannerImage();

            treeCatalog = new TreeCatalog();
            bannerCatalog = new BannerCatalog();
            // viewpager2 is fed from BannerCatalog, not from GetAllBannerImage, which feeds
            // viewPager.
            viewpager2.Adapter = new BannerAdapter(ContainerActivity, bannerCatalog);
            bannerTimer = new System.Timers.Timer();
            // Interval is in milliseconds, so the pager advances every 4 seconds; setting Enabled
            // to true starts the timer.
            bannerTimer.Interval = 4000;
            bannerTimer.Enabled = true;
            // page is captured by the Elapsed closure and persists across ticks; it starts at 0,
            // matching the pager's initial item.
            int page = 0;
            bannerTimer.Elapsed += (sender, args) =>
            {
                // The index wraps: with 3 pages it goes 1, 2, 0, 1 on successive ticks, because
                // once page reaches Count - 1 the next tick resets it to 0.
                ContainerActivity.RunOnUiThread(() =>
                {
                    // for looping first time
                    page = page >= viewpager2.Adapter.Count - 1 ? 0 : page + 1;
                    // Passing true animates the scroll between pages.
                    viewpager2.SetCurrentItem(page, true);
                });
            };


            // Most handlers only set a destination label and call ConnectAPI, which decides
            // access; the rest navigate directly.
            lin_TodayRate.Click += Lin_TodayRate_Click;

            lin_PreviousRate.Click += Lin_PreviousRate_Click;

            lin_MyProfile.Click += Lin_MyProfile_Click;

            lin_SpecialEvent.Click += Lin_SpecialEvent_Click;

            lin_Message.Click += Lin_Message_Click;

            lin_loding.Click += Lin_loding_Click;

            lin_Historical.Click += Lin_Historical_Click;

            lin_online.Click += Lin_online_Click;

            lin_Contact.Click += Lin_Contact_Click;

            lin_AllIndia.Click += Lin_AllIndia_Click;

            lin_market.Click += Lin_market_Click;

            lin_MerchantList.Click += Lin_MerchantList_Click;

            lin_UpTodayRate.Click += Lin_UpTodayRate_Click;

            lin_UpPreviousRate.Click += Lin_UpPreviousRate_Click;

            lin_BusinessList.Click += Lin_BusinessList_Click;

            lin_AboutUs.Click += Lin_AboutUs_Click;

            lin_complaint.Click += Lin_complaint_Click;

            lin_marketRate.Click += Lin_marketRate_Click;

            lin_gujratmarketRate.Click += Lin_gujratmarketRate_Click;

            lin_unitbondprice.Click += Lin_unitbondPrice_Click;

            lin_appshare.Click += Lin_appshare_Click;

            lin_reviewapp.Click += Lin_reviewapp_Click;

            lin_markettrend.Click += Lin_markettrend_Click;

            lin_paymentdetails.Click += Lin_paymentdetails_Click;

            lin_videos.Click += Lin_videos_Click;

            lin_unitwiseloding.Click += Lin_unitwiseloding_Click;

            lin_capacity.Click += Lin_capacity_Click;

            lin_newpotatorate.Click += Lin_newpotatorate_Click;

            lin_UpMarketRate.Click += Lin_UpMarketRate_Click;

            return rootView;
        }

        /// <summary>
        /// Stops and disposes both timers so no further Elapsed ticks move pagers of a destroyed
        /// view; bannerImageTimer uses ?. because it exists only after a successful banner fetch.
        /// </summary>
        public override void OnDestroyView()
        {
            base.OnDestroyView();
            bannerTimer?.Stop();
            bannerTimer?.Dispose();
            bannerImageTimer?.Stop();
            bannerImageTimer?.Dispose();
        }

        /// <summary>
        /// Each label handler relies on ConnectAPI matching the exact string, spaces and dots
        /// included; a label with no matching branch opens nothing and only hides the progress
        /// dialog.
        /// </summary>
        private void Lin_UpMarketRate_Click(object sender, EventArgs e)
        {
            string Destination = "U.P Market Rate";
            ConnectAPI(Destination);
        }

        private void Lin_newpotatorate_Click(object sender, EventArgs e)
        {
            // NewPotatoRate uses the combined rule in ConnectAPI: yearly subscriber or one of the
            // listed portal amounts.
            string Destination = "NewPotatoRate";
            ConnectAPI(Destination);
        }

        private void Lin_capacity_Click(object sender, EventArgs e)
        {
            string Destination = "UnitUiseCapacity";
            ConnectAPI(Destination);
        }

        private void Lin_unitwiseloding_Click(object sender, EventArgs e)
        {
            // The label "UnitUiseLoding" must match the branch in ConnectAPI character for
            // character; changing one side alone makes the tile do nothing.
            string Destination = "UnitUiseLoding";
            ConnectAPI(Destination);
        }

        private void Lin_videos_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(Intent.ActionView);
            // SetPackage limits the intent to the YouTube app, so if it is missing StartActivity
            // throws ActivityNotFoundException and an alert is shown instead.
            intent.SetData(Android.Net.Uri.Parse("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID/videos"));
            intent.SetPackage("com.google.android.youtube");
            try
            {
                ContainerActivity.StartActivity(intent);
            }   
            catch(ActivityNotFoundException ex)
            {
                DialogHelper.ShowDialogAlert("Alert", "unable to find videos!", ContainerActivity); 
            }
            
        }

        private void Lin_paymentdetails_Click(object sender, EventArgs e)
        {
            // The transaction replaces the home content without AddToBackStack, so it is not
            // recorded for the back button; the title is set explicitly afterwards.
            PaymentDetailsFragment newFragment = new PaymentDetailsFragment();
            FragmentTransaction ft = FragmentManager.BeginTransaction();
            ft.Replace(Resource.Id.homeFrameLayout, newFragment);
            ft.Commit();
            ContainerActivity.SetTitle(Resource.String.Payment_Details);
        }

        private void Lin_markettrend_Click(object sender, EventArgs e)
        {
            string Destination = "Market_Trend";
            ConnectAPI(Destination);
        }

        private void Lin_reviewapp_Click(object sender, EventArgs e)
        {
            // The market scheme is resolved by an installed store app; when none handles it, the
            // ActivityNotFoundException is caught and an alert is shown.
            Android.Net.Uri uri = Android.Net.Uri.Parse("market://details?id=com.companyname.PotatoNotificationApp2");
            Intent intent = new Intent(Intent.ActionView, uri);
            try
            {
                ContainerActivity.StartActivity(intent);
            }
            catch (ActivityNotFoundException)
            {
                DialogHelper.ShowDialogAlert("Alert", "unable to find market app!", ContainerActivity);
            }
        }

        private void Lin_appshare_Click(object sender, EventArgs e)
        {
            // Sends the greeting-plus-link text as text/plain to an app that accepts ACTION_SEND.
            Intent sharingIntent = new Intent(Android.Content.Intent.ActionSend);
            sharingIntent.PutExtra(Android.Content.Intent.ExtraText, url);
            sharingIntent.SetType("text/plain");
            ContainerActivity.StartActivity(sharingIntent);
        }

        /// <summary>
        /// Fetches the user's permission record and shows card_mareketrate when IsAdmin is
        /// non-zero; with 0 the card keeps its layout visibility. A failed request or a null user,
        /// whose IsAdmin read throws, lands in the catch, which only hides the dialog.
        /// </summary>
        private async void IsAdminChecking()
        {
            var services = new MemberHttpResponce();
            try
            {
                User user = await services.GetPermission(Convert.ToInt32(UserId));

                if (user.IsAdmin == 0)
                {
                    _progressDialog.Hide();
                }
                else
                {
                    _progressDialog.Hide();
                    card_mareketrate.Visibility = ViewStates.Visible;
                }
            }
            catch(Exception ex)
            {
                _progressDialog.Hide();
            }
            finally
            {
                _progressDialog.Hide();
            }
        }
        [Obsolete]
        private async void checkVersioncode(int  versioncode)
        {
            var services = new MemberHttpResponce();
            try
            {
                versionresponce = await services.CheckUpdateAppVersioncode(versioncode, Convert.ToInt32(UserId));

                if (versionresponce == 0)
                {
                    _progressDialog.Hide();
                    ShowAppUpdateMsgDialog();
                }
                else
                {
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
        /// Fetches the banner list; when it is non-null, the top pager switches from its
        /// TreeCatalog adapter to a BannerImageAdapter and gets its own 4-second timer. A null list
        /// or a failure keeps the original adapter and starts no timer.
        /// </summary>
        private async void GetAllBannerImage()
        {
            var services = new MemberHttpResponce();
            BannerImageViewModel banner = new BannerImageViewModel();
            try
            {
                banner.banners = await services.GetAllBannerImage();


                if (banner.banners != null)
                {
                    _progressDialog.Hide();
                    viewPager.Adapter = new BannerImageAdapter(ContainerActivity, banner.banners);
                    // A new timer is created per successful call; its Elapsed loop wraps page back
                    // to 0 after the last banner, the same way the viewpager2 loop does.
                    bannerImageTimer = new System.Timers.Timer();
                    bannerImageTimer.Interval = 4000;
                    bannerImageTimer.Enabled = true;
                    int page = 0;
                    bannerImageTimer.Elapsed += (sender, args) =>
                    {
                        ContainerActivity.RunOnUiThread(() =>
                        {
                            // for looping first time
                            page = page >= viewPager.Adapter.Count - 1 ? 0 : page + 1;
                            viewPager.SetCurrentItem(page, true);
                        });
                    };
                }
            }
            catch
            {
                _progressDialog.Hide();
            }
            finally
            {
                _progressDialog.Hide();
            }
        }

        [Obsolete]
        private async void ConnectAPI(string Destination)
        {
            var services = new MemberHttpResponce();
            try
            {
                // The dialog stays up during the request; the branches and the finally block hide
                // it, so a failure does not leave it on screen.
                _progressDialog.Show();
                User user = await services.GetPermission(Convert.ToInt32(UserId));
                // A null user opens nothing; the else branch and finally only dismiss the dialog.
                if (user != null)
                {
                    PortalMemberAmt = user.PortalMemberAmt;
                    IsYearlySMSSubscriber = user.IsYearlySMSSubscriber;
                    if (Destination == "AllIndia")
                    {
                        // Convert.ToDecimal(534) is 534m, and the comparison is exact decimal
                        // equality, so any other amount goes to the subscribe dialog.
                        if (PortalMemberAmt == Convert.ToDecimal(534) || PortalMemberAmt == Convert.ToDecimal(1) || PortalMemberAmt == Convert.ToDecimal(2))
                        {
                            _progressDialog.Hide();
                            Intent newdata = new Intent(ContainerActivity, typeof(AllIndiaMarketRateActivity));
                            // GetRate is sent as 1 to most rate screens; Today, Previous and the
                            // Up screens get no extras.
                            newdata.PutExtra("GetRate", 1);
                            StartActivity(newdata);
                        }
                        else
                        {
                            _progressDialog.Hide();
                            // The server-supplied user.Msg becomes the dialog body, along with the
                            // stored name, mobile number and numeric id.
                            ShowSubscribeMsgDialog(user.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "UnitMarketRate")
                    {
                        _progressDialog.Hide();
                        if (IsYearlySMSSubscriber == true || PortalMemberAmt == Convert.ToDecimal(534) || PortalMemberAmt == Convert.ToDecimal(1) || PortalMemberAmt == Convert.ToDecimal(2))
                        {
                            _progressDialog.Hide();
                            Intent newdata = new Intent(ContainerActivity, typeof(UnitMarketRateActivity));
                            newdata.PutExtra("GetRate", 1);
                            StartActivity(newdata);
                        }
                        else
                        {
                            _progressDialog.Hide();
                            ShowSubscribeMsgDialog(user.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "NewPotatoRate")
                    {
                        _progressDialog.Hide();
                        // Same combined rule as UnitMarketRate: either the yearly flag or one of
                        // the three portal amounts.
                        if (IsYearlySMSSubscriber == true || PortalMemberAmt == Convert.ToDecimal(534) || PortalMemberAmt == Convert.ToDecimal(1) || PortalMemberAmt == Convert.ToDecimal(2))
                        {
                            _progressDialog.Hide();
                            Intent newdata = new Intent(ContainerActivity, typeof(NewPotatoUnitMarketRateActivity));
                            newdata.PutExtra("GetRate", 1);
                            StartActivity(newdata);
                        }
                        else
                        {
                            _progressDialog.Hide();
                            ShowSubscribeMsgDialog(user.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "UnitMarketRateEntry")
                    {
                        // Unlike the other gated entries, this one swaps a fragment into
                        // homeFrameLayout instead of starting an activity.
                        if (IsYearlySMSSubscriber == true || PortalMemberAmt == Convert.ToDecimal(534) || PortalMemberAmt == Convert.ToDecimal(1) || PortalMemberAmt == Convert.ToDecimal(2))
                        {
                            _progressDialog.Hide();
                            UnitWiseMarketRateEntryFragment newFragment = new UnitWiseMarketRateEntryFragment();
                            FragmentTransaction ft = FragmentManager.BeginTransaction();
                            ft.Replace(Resource.Id.homeFrameLayout, newFragment);
                            ft.Commit();
                            ContainerActivity.SetTitle(Resource.String.MarketRateEntry);
                        }
                        else
                        {
                            _progressDialog.Hide();
                            ShowSubscribeMsgDialog(user.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "U.P Market Rate")
                    {
                        _progressDialog.Hide();
                        // The U.P rate screen checks only the yearly flag, so the portal amounts
                        // that unlock the unit screens do not unlock this one.
                        if (IsYearlySMSSubscriber == true)
                        {
                            _progressDialog.Hide();
                            Intent newdata = new Intent(ContainerActivity, typeof(UPMarketRateActivity));
                            newdata.PutExtra("GetRate", 1);
                            StartActivity(newdata);
                        }
                        else
                        {
                            _progressDialog.Hide();
                            ShowSubscribeMsgDialog(user.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "Today")
                    {
                        _progressDialog.Hide();
                        if (IsYearlySMSSubscriber == true)
                        {
                            _progressDialog.Hide();
                            Intent newdata = new Intent(ContainerActivity, typeof(SingleNotificationActivity));
                            StartActivity(newdata);
                        }
                        else
                        {
                            _progressDialog.Hide();
                            ShowSubscribeMsgDialog(user.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "Previous")
                    {
                        _progressDialog.Hide();
                        if (IsYearlySMSSubscriber == true)
                        {
                            Intent newdata = new Intent(ContainerActivity, typeof(PreviousRateActivity));
                            StartActivity(newdata);
                        }
                        else
                        {
                            ShowSubscribeMsgDialog(user.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if(Destination == "UpToday")
                    {
                        _progressDialog.Hide();
                        if(IsYearlySMSSubscriber == true)
                        {
                            Intent newdata = new Intent(ContainerActivity, typeof(UpTodayRateActivity));
                            StartActivity(newdata);
                        }
                        else
                        {
                            ShowSubscribeMsgDialog(user.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "UpPrevious")
                    {
                        _progressDialog.Hide();
                        if (IsYearlySMSSubscriber == true)
                        {
                            Intent newdata = new Intent(ContainerActivity, typeof(UpPreviousRateActivity));
                            StartActivity(newdata);
                        }
                        else
                        {
                            ShowSubscribeMsgDialog(user.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "Market_Trend")
                    {
                        _progressDialog.Hide();
                        if (IsYearlySMSSubscriber == true)
                        {
                            _progressDialog.Hide();
                            Intent newdata = new Intent(ContainerActivity, typeof(MarketTrendActivity));
                            newdata.PutExtra("GetRate", 1);
                            StartActivity(newdata);
                        }
                        else
                        {
                            _progressDialog.Hide();
                            ShowSubscribeMsgDialog(user.Msg, UserName, MobileNo, userid);
                            
                        }
                    }
                    else if (Destination == "Loding")
                    {
                        _progressDialog.Hide();
                        if (IsYearlySMSSubscriber == true)
                        {
                            Intent newdata = new Intent(ContainerActivity, typeof(LoadingUnloadingActivity));
                            newdata.PutExtra("GetRate", 1);
                            StartActivity(newdata);
                        }
                        else
                        {
                            ShowSubscribeMsgDialog(user.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "GujratLoding")
                    {
                        _progressDialog.Hide();
                        if (IsYearlySMSSubscriber == true)
                        {
                            Intent newdata = new Intent(ContainerActivity, typeof(GujratLoadingUnloadingActivity));
                            newdata.PutExtra("GetRate", 1);
                            StartActivity(newdata);
                        }
                        else
                        {
                            ShowSubscribeMsgDialog(user.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "UnitUiseLoding")
                    {
                        _progressDialog.Hide();
                        if (IsYearlySMSSubscriber == true)
                        {
                            Intent newdata = new Intent(ContainerActivity, typeof(LoadingUnLoadingUnitWiseActivity));
                            newdata.PutExtra("GetRate", 1);
                            StartActivity(newdata);
                        }
                        else
                        {
                            ShowSubscribeMsgDialog(user.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "UnitUiseCapacity")
                    {
                        _progressDialog.Hide();
                        if (IsYearlySMSSubscriber == true)
                        {
                            Intent newdata = new Intent(ContainerActivity, typeof(CapacityLoadingUnitWiseActivity));
                            newdata.PutExtra("GetRate", 1);
                            StartActivity(newdata);
                        }
                        else
                        {
                            ShowSubscribeMsgDialog(user.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "Message")
                    {
                        _progressDialog.Hide();
                        // Non-subscribers get a plain alert whose confirm action opens the online
                        // subscription payment screen directly, instead of the subscribe dialog;
                        // UserId goes as an int extra here, while ShowSubscribeMsgDialog sends it
                        // as a string.
                        if (IsYearlySMSSubscriber == true)
                        {
                            Intent newdata = new Intent(ContainerActivity, typeof(CircularActivity));
                            StartActivity(newdata);
                        }
                        else
                        {
                            DialogHelper.ShowDialogAlert("Message", user.Msg, ContainerActivity, (senderAlert, args) =>
                            {
                                Intent i = new Intent(ContainerActivity, typeof(OnlineSubscriptionPaymentActivity));
                                i.AddFlags(ActivityFlags.NewTask);
                                i.PutExtra("UserName", UserName);
                                i.PutExtra("MobileNo", MobileNo);
                                i.PutExtra("UserId", userid);
                                StartActivity(i);
                            });
                        }
                    }
                    else if (Destination == "Merchant")
                    {
                        _progressDialog.Hide();
                        if (IsYearlySMSSubscriber == true)
                        {
                            MerchantListFragment newFragment = new MerchantListFragment();
                            FragmentTransaction ft = FragmentManager.BeginTransaction();
                            ft.Replace(Resource.Id.homeFrameLayout, newFragment);
                            ft.Commit();
                            // The title is a fixed string rather than a resource, so it does not
                            // follow the locale set in OnCreate.
                            ContainerActivity.Title = "Merchant Search";
                        }
                        else
                        {
                            ShowSubscribeMsgDialog(user.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "BusinessProfileList")
                    {
                        _progressDialog.Hide();
                        if (IsYearlySMSSubscriber == true)
                        {
                            Intent newdata = new Intent(ContainerActivity, typeof(BusinessListActivity));
                            newdata.AddFlags(ActivityFlags.NewTask);
                            // The business list starts with StateName "SELECT", DistrictId 0 and
                            // an empty FilterContactNo as its initial filter values.
                            newdata.PutExtra("StateName", "SELECT");
                            newdata.PutExtra("DistrictId", 0);
                            newdata.PutExtra("FilterContactNo", "");
                            StartActivity(newdata);
                        }
                        else
                        {
                            ShowSubscribeMsgDialog(user.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "Business")
                    {
                        _progressDialog.Hide();
                        if (IsYearlySMSSubscriber == true)
                        {
                            Intent newdata = new Intent(ContainerActivity, typeof(BusinessProfileActivity));
                            StartActivity(newdata);
                        }
                        else
                        {
                            ShowSubscribeMsgDialog(user.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "BondPrice")
                    {
                        _progressDialog.Hide();
                        if (IsYearlySMSSubscriber == true)
                        {
                            Intent newdata = new Intent(ContainerActivity, typeof(UnitWiseBondPriceActivity));
                            newdata.PutExtra("GetRate", 1);
                            StartActivity(newdata);
                        }
                        else
                        {
                            ShowSubscribeMsgDialog(user.Msg, UserName, MobileNo, userid);
                        }
                    }
                }
                else
                {
                    _progressDialog.Hide();
                }
            }
            catch (Exception ex)
            {
                // Network or parsing failures end the tap quietly: the dialog is hidden and no
                // message is shown.
                _progressDialog.Hide();
            }
            finally
            {
                _progressDialog.Hide();
            }
        }

        [Obsolete]
        private void ShowSubscribeMsgDialog(string msg, string userName, string mobileNo, int userid)
        {
            var trans = FragmentManager.BeginTransaction();
            SubscribMsgDialogFragment dialogFragment = new SubscribMsgDialogFragment();
            var bundle = new Bundle();
            bundle.PutString("MsgBody", msg);
            bundle.PutString("MobileNo", mobileNo);
            bundle.PutString("UserName", userName);
            bundle.PutString("UserId", userid.ToString());
            dialogFragment.Arguments = bundle;
            dialogFragment.Show(trans, "Dialog Fragment");
        }
        [Obsolete]
        private void ShowAppUpdateMsgDialog()
        {
            var trans = FragmentManager.BeginTransaction();
            UpdateAppDialogFragment dialogFragment = new UpdateAppDialogFragment();
            dialogFragment.Show(trans, "Dialog Fragment");
        }

        private async void GetCovidLiveStat()
        {
            // Loads the statistics list, keeps entries whose statecode is "TT" and shows the first
            // match's active, confirmed, recovered and death values. If the list is non-empty but
            // has no such entry, report[0] throws ArgumentOutOfRangeException; a null list throws
            // NullReferenceException. The catch absorbs both and leaves the text views unchanged.
            MemberHttpResponce services = new MemberHttpResponce();
            try
            {
                var report = await services.CovidReportModel();
                if (report.Count > 0)
                {
                    _progressDialog.Hide();
                    report = report.Where(x => x.statecode == "TT").ToList();
                    txtactive.Text = report[0].active;
                    txtconfirmed.Text = report[0].confirmed;
                    txtreverd.Text = report[0].recovered;
                    txtdeceased.Text = report[0].deaths;
                }
                else
                {
                    _progressDialog.Hide();

                }

            }
            catch(Exception ex)
            {
                _progressDialog.Hide();
            }
            finally
            {
                _progressDialog.Hide();
            }
        }

        private void Lin_AboutUs_Click(object sender, EventArgs e)
        {
            // Fragment swaps such as this one need no subscription check and are reachable by
            // every user.
            AboutUsFragment newFragment = new AboutUsFragment();
            FragmentTransaction ft = FragmentManager.BeginTransaction();
            ft.Replace(Resource.Id.homeFrameLayout, newFragment);
            ft.Commit();
            ContainerActivity.SetTitle(Resource.String.AboutUs);
        }

        private void Lin_complaint_Click(object sender, EventArgs e)
        {
            ComplaintFragment newFragment = new ComplaintFragment();
            FragmentTransaction ft = FragmentManager.BeginTransaction();
            ft.Replace(Resource.Id.homeFrameLayout, newFragment);
            ft.Commit();
            ContainerActivity.SetTitle(Resource.String.Complaints);
        }
        private void Lin_BusinessList_Click(object sender, EventArgs e)
        {
            string Destination = "BusinessProfileList";
            ConnectAPI(Destination);
        }

        /// <summary>
        /// Merchant access needs IsYearlySMSSubscriber; on success ConnectAPI swaps in
        /// MerchantListFragment rather than starting an activity.
        /// </summary>
        private void Lin_MerchantList_Click(object sender, EventArgs e)
        {
            string Destination = "Merchant";
            ConnectAPI(Destination);
        }

        private void Lin_market_Click(object sender, EventArgs e)
        {
            string Destination = "UnitMarketRate";
            ConnectAPI(Destination);
        }
        private void Lin_marketRate_Click(object sender, EventArgs e)
        {
            // UnitMarketRateEntry opens the rate entry fragment and accepts yearly subscribers or
            // the three portal amounts.
            string Destination = "UnitMarketRateEntry";
            ConnectAPI(Destination);
        }

        private void Lin_gujratmarketRate_Click(object sender, EventArgs e)
        {
            string Destination = "GujratLoding";
            ConnectAPI(Destination);
        }

        private void Lin_unitbondPrice_Click(object sender, EventArgs e)
        {
            string Destination = "BondPrice";
            ConnectAPI(Destination);
        }

        private void Lin_AllIndia_Click(object sender, EventArgs e)
        {
            // AllIndia is the one destination that ignores IsYearlySMSSubscriber and checks only
            // PortalMemberAmt.
            string Destination = "AllIndia";
            ConnectAPI(Destination);
        }
        private void Lin_Contact_Click(object sender, EventArgs e)
        {
            // Opens the contact screen directly, with no permission check or network call.
            Intent newdata = new Intent(ContainerActivity, typeof(ContactPageActivity));
            StartActivity(newdata);
        }

        private void Lin_online_Click(object sender, EventArgs e)
        {
            OnlinePaymentFragment newFragment = new OnlinePaymentFragment();
            FragmentTransaction ft = FragmentManager.BeginTransaction();
            ft.Replace(Resource.Id.homeFrameLayout, newFragment);
            ft.Commit();
            ContainerActivity.SetTitle(Resource.String.OnlinePayment);
        }
        [Obsolete]
        private void Lin_Historical_Click(object sender, EventArgs e)
        {
            _progressDialog.Hide();
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                if (ContainerActivity.CheckSelfPermission(Manifest.Permission.WriteExternalStorage) != (int)Permission.Granted || ContainerActivity.CheckSelfPermission(Manifest.Permission.ReadExternalStorage) != (int)Permission.Granted || ContainerActivity.CheckSelfPermission(Manifest.Permission.AccessFineLocation) != (int)Permission.Granted)
                {
                    ActivityCompat.RequestPermissions(ContainerActivity, new string[] { Manifest.Permission.ReadExternalStorage, Manifest.Permission.WriteExternalStorage, Manifest.Permission.AccessFineLocation }, REQUEST_PERMISSION_CODE);
                }
                else
                {
                    _progressDialog.Hide();
                    // Records on the container that the permissions are held before the weather
                    // screen starts.
                    ContainerActivity.isGrantedPermission = true;
                    Intent i = new Intent(ContainerActivity, typeof(WeatherReportActivity));
                    StartActivity(i);
                }
            }
            else
            {
                _progressDialog.Hide();
                Intent i = new Intent(ContainerActivity, typeof(WeatherReportActivity));
                StartActivity(i);
            }
        }
        private void Lin_loding_Click(object sender, EventArgs e)
        {
            string Destination = "Loding";
            ConnectAPI(Destination);
        }

        private void Lin_Message_Click(object sender, EventArgs e)
        {
            // The Message destination differs on refusal: ConnectAPI shows a payment alert instead
            // of the subscribe dialog.
            string Destination = "Message";
            ConnectAPI(Destination);
        }
        private void Lin_businessprofile_Click(object sender, EventArgs e)
        {
            string Destination = "Business";
            ConnectAPI(Destination);
        }
        private void Lin_SpecialEvent_Click(object sender, EventArgs e)
        {
            // Shows a fixed placeholder message; no navigation happens.
            DialogHelper.ShowDialogAlert("Message", "This Feature is Coming Soon............", this.ContainerActivity);
        }

        private void Lin_MyProfile_Click(object sender, EventArgs e)
        {
            // Opens the profile screen directly, without the subscription check.
            Intent newdata = new Intent(ContainerActivity, typeof(MyProfileActivity));
            StartActivity(newdata);
        }

        private void Lin_PreviousRate_Click(object sender, EventArgs e)
        {
            string Destination = "Previous";
            ConnectAPI(Destination);
        }

        private void Lin_TodayRate_Click(object sender, EventArgs e)
        {
            string Destination = "Today";
            ConnectAPI(Destination);
        }

        private void Lin_UpPreviousRate_Click(object sender, EventArgs e)
        {
            string Destination = "UpPrevious";
            ConnectAPI(Destination);
        }

        private void Lin_UpTodayRate_Click(object sender, EventArgs e)
        {
            string Destination = "UpToday";
            ConnectAPI(Destination);
        }

        private void LanguageCodevalueinfo(string LanguageCodevalue, string MesAleart)
        {
            // Writes the language code and prompt flag back to the same Language file that
            // OnCreate reads; the parameters shadow the fields of the same names.
            ISharedPreferences pref = ContainerActivity.GetSharedPreferences("Language", FileCreationMode.Private);
            ISharedPreferencesEditor editor = pref.Edit();
            editor.PutString("LanguageCodevalue", LanguageCodevalue.ToString().Trim());
            editor.PutString("MesAleart", MesAleart.ToString().Trim());
            // Values are trimmed before storing, and Commit writes synchronously, so the next
            // OnCreate reads the updated flag.
            editor.Commit();
        }
    }


}
