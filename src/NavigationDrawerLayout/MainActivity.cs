/*
 * Hosts the app's navigation drawer and chooses what fills the central frame. At creation it
 * applies the saved language locale, reads the logged-in user from the "Login" preferences, asks
 * for storage and location permissions, shows the home fragment and sends a pending device token
 * to the server. Drawer items either swap a fragment into homeFrameLayout, start another activity,
 * or go through ConnectAPI(Destination). That method fetches the user's membership data and opens
 * the screen only if the membership allows it; otherwise it shows a subscribe dialog. The user
 * fields loaded in OnCreate are reused later by ConnectAPI, LogOut and the subscribe dialog.
 */
using System;
using System.Net.Http;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Gms.Common;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Firebase.Messaging;
using Newtonsoft.Json;
using NavigationDrawerLayout.Activities;
using NavigationDrawerLayout.Fragments;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using NavigationDrawerLayout.Services;
using Android.Gms.Common.Apis;
using FragmentTransaction = Android.App.FragmentTransaction;

namespace NavigationDrawerLayout
{
    /// <summary>
    /// The activity is locked to portrait orientation, so rotation does not recreate it and the
    /// state held in its fields survives.
    /// </summary>
    [Activity(Theme = "@style/Theme.DesignDemo", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : AppCompatActivity
    {
        private DrawerLayout drawerLayout;
        private NavigationView navigationView;
        /// <summary>
        /// Filled only during logout, when both preference files are cleared.
        /// </summary>
        ISharedPreferences sp, sl;
        private EditText email, password;
        private TextView navheader_username;
        private string User, UserName;
        private string Fmc_Token;
        private LinearLayout header;
        public string UserId;
        /// <summary>
        /// Copied from the membership lookup, then compared against fixed amounts in
        /// ConnectAPI(Destination) to decide access.
        /// </summary>
        private decimal PortalMemberAmt = 0;
        public ProgressDialog _progressDialog;
        private static Android.Support.V4.App.FragmentManager fragmentManager;
        /// <summary>
        /// body is the "body" intent extra; url holds the invite-message text plus the store link
        /// shared by the invite menu item.
        /// </summary>
        private string body, MobileNo, Password, url, Token;
        private Ringtone _ringTone;
        private int permission, userid;
        /// <summary>
        /// A second membership flag from the same lookup, and the most common gate for drawer
        /// destinations.
        /// </summary>
        private bool IsYearlySMSSubscriber;
        /// <summary>
        /// Request code passed to RequestPermissions; OnRequestPermissionsResult only handles
        /// results carrying this code.
        /// </summary>
        private const int REQUEST_PERMISSION_CODE = 1000;
        /// <summary>
        /// True once the three permissions are known to be granted. It stays false on devices below
        /// API 23, where no runtime check runs.
        /// </summary>
        public bool isGrantedPermission = false;
        public int IsAdmin;
        public int versioncode;
        /// <summary>
        /// SR holds the login data, SL the language choice and SRR the device token with its
        /// pending-send counter.
        /// </summary>
        public ISharedPreferences SR, SL, SRR;
        /// <summary>
        /// Static, so the last language code read stays on the class across activity instances.
        /// </summary>
        private static string LanguageCodevalue;

        /// <summary>
        /// Only the first entry of grantResults is checked. The flag follows the first permission
        /// in the request, read storage, even when the others were denied.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            switch (requestCode)
            {
                case REQUEST_PERMISSION_CODE:
                    {
                        // An empty result array, as when the request is interrupted, counts as not
                        // granted.
                        if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                        {
                            Toast.MakeText(this, "Granted", ToastLength.Short).Show();
                            isGrantedPermission = true;
                        }
                        else
                        {
                            Toast.MakeText(this, "Not Granted", ToastLength.Short).Show();
                            isGrantedPermission = false;
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Order matters here: the locale is applied before the title and fragments are set, and
        /// the login values are loaded before anything that calls the server.
        /// </summary>
        [Obsolete]
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Main);

            // Read for the package's version code, but nothing in this class uses the value
            // afterwards.
            versioncode = ApplicationContext.PackageManager.GetPackageInfo(ApplicationContext.PackageName, 0).VersionCode;

            string downloadappurl = "https://play.google.com/store/apps/details?id=com.companyname.PotatoNotificationApp2";
            string appmessage = "Welcome to our India Potato- Daily Market Rate App.\nPlease click this link and download our app and get daily market rate\nThank you.\n";
            // Built once here and sent as plain text by the invite-friend menu item.
            url = appmessage + downloadappurl;
            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawerLayout);
            Android.Support.V7.Widget.Toolbar toolbar =
              FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            // Logs every launch extra as a string, which helps when the activity is opened from a
            // notification tap that carries data.
            if (Intent.Extras != null)
            {
                foreach (var key in Intent.Extras.KeySet())
                {
                    var value = Intent.Extras.GetString(key);
                    Log.Debug("Key: {0} Value: {1}", key, value);
                }
            }
            // The return value is ignored. When the error cannot be resolved by the user, the
            // method finishes this activity, but the rest of OnCreate still runs.
            IsGoogleServicesAvailable();
            new LocalNotificationsService().CreateNotificationChannel();
            SL = GetSharedPreferences("Language", FileCreationMode.Private);
            // Defaults to "en" when no language has been saved yet, for example right after logout
            // clears the file.
            LanguageCodevalue = SL.GetString("LanguageCodevalue", "en");
            Resources res = Resources;
            DisplayMetrics dm = res.DisplayMetrics;
            Configuration conf = res.Configuration;
            if (LanguageCodevalue != null)
            {
                conf.SetLocale(new Java.Util.Locale(LanguageCodevalue)); //pass the value of the language code
            }
            else
            {
                conf.SetLocale(new Java.Util.Locale("en"));
            }
            // Updates the shared Resources after SetContentView has already run. Views inflated
            // before this keep their text, while later lookups such as SetTitle(HomeText) use the
            // chosen locale.
            res.UpdateConfiguration(conf, dm);
            // All four values default to an empty string when missing, and they are kept in fields
            // for later server calls and for logout.
            SR = GetSharedPreferences("Login", FileCreationMode.Private);
            UserId = SR.GetString("UserId", "");
            MobileNo = SR.GetString("UserEmail", "");
            Password = SR.GetString("password", "");
            UserName = SR.GetString("UserName", "");
            // Expects UserId to be stored as a numeric string, because Convert.ToInt32 parses it
            // here and again in each ConnectAPI call.
            userid = Convert.ToInt32(UserId);

            // Runtime permission checks exist only from API 23 (M). If any one of the three is
            // missing, all three are requested together, and the answer arrives in
            // OnRequestPermissionsResult.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                if (CheckSelfPermission(Android.Manifest.Permission.WriteExternalStorage) !=
            (int)Permission.Granted || CheckSelfPermission(Android.Manifest.Permission.ReadExternalStorage) != (int)Permission.Granted || CheckSelfPermission(Android.Manifest.Permission.AccessFineLocation) != (int)Permission.Granted)

                {
                    ActivityCompat.RequestPermissions(this, new string[] { Manifest.Permission.ReadExternalStorage, Manifest.Permission.WriteExternalStorage, Manifest.Permission.AccessFineLocation }, REQUEST_PERMISSION_CODE);
                }
                else
                {
                    isGrantedPermission = true;
                }
            }
            // A launch extra "body" equal to "Test" opens the profile screen on top of this
            // activity; every other value is ignored.
            body = Intent.GetStringExtra("body");
            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);
            // Links the toolbar's hamburger icon to the drawer. SyncState sets the icon to match
            // the drawer's current open or closed state.
            ActionBarDrawerToggle toggle = new ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.openDrawer, Resource.String.closeDrawer);
            drawerLayout.SetDrawerListener(toggle);
            toggle.SyncState();
            navigationView = FindViewById<NavigationView>(Resource.Id.navigationView);
            header = (LinearLayout)navigationView.GetHeaderView(0);
            navheader_username = header.FindViewById<TextView>(Resource.Id.username);

            // This item-selected event gets two handlers: this named one does the routing, and the
            // lambda added in setupDrawerContent checks the item and closes the drawer.
            navigationView.NavigationItemSelected += NavigationView_NavigationItemSelected;
            // Besides adding the second handler, this also starts the background membership lookup
            // that fills the header name and the access flags.
            setupDrawerContent(navigationView);

            if (body == "Test")
            {
                Intent intent = new Intent(this, typeof(MyProfileActivity));
                StartActivity(intent);
            }
            // The home fragment is always shown, even when the profile activity was just started
            // above it.
            HomeFragment fragment = new HomeFragment();
            FragmentTransaction transaction = this.FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.homeFrameLayout, fragment);
            transaction.Commit();
            this.SetTitle(Resource.String.HomeText);
            // Not awaited. The token upload runs in the background while the activity finishes
            // starting.
            SaveFMCToken();
        }
        /// <summary>
        /// Returns its argument unchanged and touches no state.
        /// </summary>
        public static string SetToken(string Token)
        {
            return Token;
        }
        /// <summary>
        /// Routes a drawer choice given by name. The current membership is fetched on every call,
        /// so access checks never rely on stale flags. Destinations other than BusinessProfileList
        /// are gated, and a denied user gets the subscribe dialog with the server's Msg text.
        /// </summary>
        private async void ConnectAPI(string Destination)
        {
            try
            {

                _progressDialog.Show();
                // The UI thread is free while this awaits, so the progress dialog covers the wait.
                // Execution continues on the UI thread, which lets the code below change views
                // directly.
                User userregistration = await new MemberHttpResponce().GetPermission(Convert.ToInt32(UserId));
                if (userregistration != null)
                {
                    navheader_username.Text = UserName;
                    PortalMemberAmt = userregistration.PortalMemberAmt;
                    IsYearlySMSSubscriber = userregistration.IsYearlySMSSubscriber;

                    if (Destination == "AllIndia")
                    {

                        // Only these three amounts grant access; the yearly subscription flag is
                        // not checked here. For example, PortalMemberAmt 534 with
                        // IsYearlySMSSubscriber false opens this screen, but the same user is
                        // refused "Today".
                        if (PortalMemberAmt == Convert.ToDecimal(1) || PortalMemberAmt == Convert.ToDecimal(534) || PortalMemberAmt == Convert.ToDecimal(2))
                        {
                            _progressDialog.Hide();
                            Intent intent = new Intent(this, typeof(AllIndiaMarketRateActivity));
                            intent.PutExtra("GetRate", 1);
                            StartActivity(intent);
                        }
                        else
                        {
                            _progressDialog.Hide();
                            ShowSubscribeMsgDialog(userregistration.Msg, UserName, MobileNo, userid);
                        }


                    }
                    else if (Destination == "UnitMarketRate")
                    {
                        // This looser gate accepts either the yearly flag or one of the same three
                        // amounts.
                        if (IsYearlySMSSubscriber || PortalMemberAmt == Convert.ToDecimal(1) || PortalMemberAmt == Convert.ToDecimal(534) || PortalMemberAmt == Convert.ToDecimal(2))
                        {
                            _progressDialog.Hide();
                            Intent intent = new Intent(this, typeof(UnitMarketRateActivity));
                            intent.PutExtra("GetRate", 1);
                            StartActivity(intent);
                        }
                        else
                        {
                            _progressDialog.Hide();
                            ShowSubscribeMsgDialog(userregistration.Msg, UserName, MobileNo, userid);
                        }

                    }
                    else if (Destination == "Today")
                    {

                        // From here on, each gated destination checks only IsYearlySMSSubscriber,
                        // so an amount of 1, 534 or 2 alone does not open them.
                        if (IsYearlySMSSubscriber)
                        {
                            _progressDialog.Hide();
                            Intent intent = new Intent(this, typeof(SingleNotificationActivity));
                            StartActivity(intent);
                        }
                        else
                        {
                            _progressDialog.Hide();
                            ShowSubscribeMsgDialog(userregistration.Msg, UserName, MobileNo, userid);
                        }

                    }
                    else if (Destination == "Previous")
                    {
                        _progressDialog.Hide();
                        if (IsYearlySMSSubscriber)
                        {
                            Intent intent = new Intent(this, typeof(PreviousRateActivity));
                            StartActivity(intent);
                        }
                        else
                        {
                            ShowSubscribeMsgDialog(userregistration.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "Loding")
                    {
                        _progressDialog.Hide();


                        if (IsYearlySMSSubscriber)
                        {
                            Intent intent = new Intent(this, typeof(LoadingUnloadingActivity));
                            intent.PutExtra("GetRate", 1);
                            StartActivity(intent);
                        }
                        else
                        {
                            ShowSubscribeMsgDialog(userregistration.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "GujratLoding")
                    {
                        _progressDialog.Hide();

                        if (IsYearlySMSSubscriber)
                        {

                            Intent intent = new Intent(this, typeof(GujratLoadingUnloadingActivity));
                            intent.PutExtra("GetRate", 1);
                            StartActivity(intent);
                        }
                        else
                        {
                            ShowSubscribeMsgDialog(userregistration.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "UnitUiseLoding")
                    {
                        _progressDialog.Hide();
                        if (IsYearlySMSSubscriber)
                        {
                            Intent intent = new Intent(this, typeof(LoadingUnLoadingUnitWiseActivity));
                            intent.PutExtra("GetRate", 1);
                            StartActivity(intent);
                        }
                        else
                        {
                            ShowSubscribeMsgDialog(userregistration.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "UnitUiseCapacity")
                    {
                        _progressDialog.Hide();
                        if (IsYearlySMSSubscriber)
                        {
                            Intent intent = new Intent(this, typeof(CapacityLoadingUnitWiseActivity));
                            intent.PutExtra("GetRate", 1);
                            StartActivity(intent);
                        }
                        else
                        {
                            ShowSubscribeMsgDialog(userregistration.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "Market_Trend")
                    {
                        if (IsYearlySMSSubscriber)
                        {
                            _progressDialog.Hide();
                            Intent intent = new Intent(this, typeof(MarketTrendActivity));
                            intent.PutExtra("GetRate", 1);
                            StartActivity(intent);
                        }
                        else
                        {
                            _progressDialog.Hide();
                            ShowSubscribeMsgDialog(userregistration.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "Message")
                    {
                        _progressDialog.Hide();

                        if (IsYearlySMSSubscriber)
                        {
                            Intent intent = new Intent(this, typeof(CircularActivity));
                            StartActivity(intent);
                        }
                        else
                        {
                            ShowSubscribeMsgDialog(userregistration.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "Business")
                    {
                        _progressDialog.Hide();

                        if (IsYearlySMSSubscriber)
                        {
                            Intent intent = new Intent(this, typeof(BusinessProfileActivity));
                            StartActivity(intent);
                        }
                        else
                        {
                            ShowSubscribeMsgDialog(userregistration.Msg, UserName, MobileNo, userid);
                        }
                    }
                    else if (Destination == "BusinessProfileList")
                    {
                        _progressDialog.Hide();


                        // Opens without any membership check. The extras "SELECT", 0 and an empty
                        // contact number tell the list screen to start with no state, district or
                        // contact filter.
                        Intent intent = new Intent(this, typeof(BusinessListActivity));
                        intent.AddFlags(ActivityFlags.NewTask);
                        intent.PutExtra("StateName", "SELECT");
                        intent.PutExtra("DistrictId", 0);
                        intent.PutExtra("FilterContactNo", "");
                        StartActivity(intent);
                    }
                    else if (Destination == "Merchant")
                    {
                        // Unlike the other destinations, this one replaces the fragment in
                        // homeFrameLayout and sets the title by hand; since the title is not
                        // "Home", Back returns to the home fragment.
                        _progressDialog.Hide();
                        if (IsYearlySMSSubscriber)
                        {
                            MerchantListFragment newFragment = new MerchantListFragment();
                            FragmentTransaction ft = this.FragmentManager.BeginTransaction();
                            ft.Replace(Resource.Id.homeFrameLayout, newFragment);
                            ft.Commit();
                            Title = "Merchant Search";
                        }
                        else
                        {
                            ShowSubscribeMsgDialog(userregistration.Msg, UserName, MobileNo, userid);
                        }
                    }
                }
                else
                {
                    // A null lookup result just closes the progress dialog, so nothing opens and
                    // no message is shown.
                    _progressDialog.Hide();
                }
            }
            catch (Exception)
            {
                // Any failure during the lookup or the navigation is swallowed; the user only sees
                // the progress dialog close.
                _progressDialog.Hide();
            }
            finally
            {
                _progressDialog.Hide();
            }

        }
        /// <summary>
        /// Sends the stored device token to the server at most once per pending flag. Whatever
        /// stores the token sets Count to 1, and a non-null reply resets it to 0 so later launches
        /// skip the call. All errors are swallowed, which leaves Count at 1 so the next launch
        /// tries again.
        /// </summary>
        private async void SaveFMCToken()
        {
            try
            {
                LoginHttpServices service = new LoginHttpServices();
                User user = new User();
                user.UserId = userid;
                SRR = GetSharedPreferences("FMCToken", FileCreationMode.Private);
                Token = SRR.GetString("Token", "");
                // Count is read as a pending-send flag, and only the value 1 triggers an upload.
                int Count = SRR.GetInt("Count", 0);
                user.DeviceToken = Token;
                // With no stored token, nothing is sent and the preferences are left as they are.
                if (Token != "")
                {
                    if (Count == 1)
                    {
                        string msg = await service.DeviceTokenAsync(user);
                        if (msg != null)
                        {
                            // The token is written back trimmed together with Count 0, so a
                            // successful send is not repeated.
                            ISharedPreferencesEditor edit = SRR.Edit();
                            edit.PutString("Token", Token.Trim());
                            edit.PutInt("Count", 0);
                            
                            edit.Commit();
                        }
                        else
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {

            }
        }
        /// <summary>
        /// Shows the subscription prompt as a dialog fragment. It receives the server message and
        /// the user's identity as string arguments in a Bundle, so the fragment can rebuild them
        /// after it is recreated.
        /// </summary>
        [Obsolete]
        private void ShowSubscribeMsgDialog(string msg,string userName, string mobileNo, int userid)
        {

            FragmentTransaction transaction = FragmentManager.BeginTransaction();
            SubscribMsgDialogFragment subscribMsgDialog = new SubscribMsgDialogFragment();
            Bundle args = new Bundle();
            args.PutString("MsgBody", msg);
            args.PutString("MobileNo", mobileNo);
            args.PutString("UserName", userName);
            // The id is passed as text, so the dialog gets the number parsed in OnCreate as a
            // string.
            args.PutString("UserId", userid.ToString());
            subscribMsgDialog.Arguments = args;
            subscribMsgDialog.Show(transaction, "Dialog Fragment");



        }
        /// <summary>
        /// The startup lookup, without a destination. It fills the drawer header with the stored
        /// name and saves the membership flags and IsAdmin for later use. A failed call leaves the
        /// earlier values, which start as false and 0.
        /// </summary>
        private async void ConnectAPI()
        {
            try
            {

                User user = await new MemberHttpResponce().GetPermission(Convert.ToInt32(UserId));
                navheader_username.Text = UserName;

                // A UserId of 0 in the reply is treated as no user found, and the stored flags are
                // not changed.
                if (user.UserId != 0)
                {
                    _progressDialog.Hide();
                    PortalMemberAmt = user.PortalMemberAmt;
                    IsYearlySMSSubscriber = user.IsYearlySMSSubscriber;
                    IsAdmin = user.IsAdmin;
                }
                else
                {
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

        /// <summary>
        /// Adds a second item-selected handler that marks the tapped item as checked and closes the
        /// drawer. That runs even on paths where the main handler returns early.
        /// </summary>
        private void setupDrawerContent(NavigationView navigationView)
        {
            navigationView.NavigationItemSelected += (object sender, NavigationView.NavigationItemSelectedEventArgs e) =>
            {
                e.MenuItem.SetChecked(true);
                drawerLayout.CloseDrawers();
            };
            ConnectAPI();
        }


        /// <summary>
        /// Fills the navigation drawer from the mydrawer menu resource rather than adding items to
        /// the toolbar menu passed in. Returning true lets the framework show the options menu.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            navigationView.InflateMenu(Resource.Menu.mydrawer);
            return true;
        }

        /// <summary>
        /// Main drawer router. Items either start an activity directly, replace the fragment in
        /// homeFrameLayout and set a matching title, or pass a destination name to ConnectAPI for a
        /// membership check.
        /// </summary>
        private void NavigationView_NavigationItemSelected(object sender, NavigationView.NavigationItemSelectedEventArgs e)
        {

            switch (e.MenuItem.ItemId)
            {
                case Resource.Id.menu_profile:
                    Intent intent = new Intent(this, typeof(MyProfileActivity));
                    StartActivity(intent);
                    break;
                case Resource.Id.menu_logout:
                    // Logout order: the server logout starts first, then both the login and
                    // language preferences are cleared, then the login screen opens and this
                    // activity finishes.
                    sp = GetSharedPreferences("Login", FileCreationMode.Private);
                    sl = GetSharedPreferences("Language", FileCreationMode.Private);
                    ISharedPreferencesEditor editor = sp.Edit();
                    ISharedPreferencesEditor lgEditor = sl.Edit();
                    // Not awaited, but safe to clear preferences right after, because LogOut uses
                    // the MobileNo and Password fields loaded in OnCreate, not the preference
                    // file.
                    LogOut();
                    editor.Clear(); // Clear fields from device memory  
                    editor.Commit();
                    lgEditor.Clear(); // Clear fields from device memory  
                    lgEditor.Commit();
                    StartActivity(new Intent(this, typeof(LoginActivity2)));
                    this.Finish();
                    break;
                    
                case Resource.Id.menu_todaysrate:
                    string Destinationa = "Today";
                    ConnectAPI(Destinationa);
                    
                    break;

                case Resource.Id.menu_previousrate:
                    string Destination = "Previous";
                    ConnectAPI(Destination);
                  
                    break;
                case Resource.Id.menu_market_trend:
                    string DestinationM = "Market_Trend";
                    ConnectAPI(DestinationM);
                    break;
                case Resource.Id.menu_sales_head_officer:
                    Intent contactIntent = new Intent(this, typeof(ContactPageActivity));
                    StartActivity(contactIntent);
                    break;
                // Shows the payment details fragment under the balance title; no membership check
                // is made.
                case Resource.Id.menu_yearly_rates:

                    PaymentDetailsFragment paymentfragment = new PaymentDetailsFragment();
                    FragmentTransaction paymenttransaction = this.FragmentManager.BeginTransaction();
                    paymenttransaction.Replace(Resource.Id.homeFrameLayout, paymentfragment);
                    paymenttransaction.Commit();
                    this.SetTitle(Resource.String.balancetext);
                    break;


                case Resource.Id.menu_home:

                    HomeFragment fragment = new HomeFragment();
                    FragmentTransaction transaction = this.FragmentManager.BeginTransaction();
                    transaction.Replace(Resource.Id.homeFrameLayout, fragment);
                    transaction.Commit();
                    this.SetTitle(Resource.String.HomeText);
                    break;

                case Resource.Id.menu_video_presentation:

                    // Forces the YouTube app package, so the link fails on devices without that
                    // app instead of opening in a browser.
                    Intent intentvideo = new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID/videos"));
                    intentvideo.SetPackage("com.google.android.youtube");
                    try
                    {
                        StartActivity(intentvideo);
                    }
                    catch (ActivityNotFoundException)
                    {
                        DialogHelper.ShowDialogAlert("Alert", "unable to find videos!", this);
                        // The early return skips the CloseDrawers call at the end of this method;
                        // the drawer still closes through the lambda handler.
                        return;
                    }

                    break;

                case Resource.Id.menu_market_intellogence:
                    string DestinationMess = "Message";
                    ConnectAPI(DestinationMess);
                   
                    break;

                case Resource.Id.menu_subscription_info:
                    // This item only shows a placeholder alert and returns before the shared
                    // drawer-closing line.
                    DialogHelper.ShowDialogAlert("Message", "This Feature is Coming Soon............", this);
                    return;
                case Resource.Id.menu_business:

                    string DestinationB = "BusinessProfileList";
                    ConnectAPI(DestinationB);

                    break;
                case Resource.Id.menu_merchant:
                    string DestinationM1 = "Merchant";
                    ConnectAPI(DestinationM1);
                    break;
                case Resource.Id.menu_loding:
                    string Destinationm = "Loding";
                    ConnectAPI(Destinationm);
                    break;
                case Resource.Id.menu_loding_guj:

                    string DestinationG = "GujratLoding";
                    ConnectAPI(DestinationG);
                    break;
                case Resource.Id.menu_loding_unit:
                    string DestinationU = "UnitUiseLoding";
                    ConnectAPI(DestinationU);
                    break;
                case Resource.Id.menu_loding_unit_capacity:
                    string DestinationMC = "UnitUiseCapacity";
                    ConnectAPI(DestinationMC);
                    break;
                case Resource.Id.menu_weather:

                    // Same three-permission check as in OnCreate. If the permissions have to be
                    // requested, the weather screen does not open after they are granted, because
                    // the result callback only sets the flag, so the user must tap again.
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
                    {
                        if (CheckSelfPermission(Android.Manifest.Permission.WriteExternalStorage) !=
                    (int)Permission.Granted || CheckSelfPermission(Android.Manifest.Permission.ReadExternalStorage) != (int)Permission.Granted || CheckSelfPermission(Android.Manifest.Permission.AccessFineLocation) != (int)Permission.Granted)

                        {
                            ActivityCompat.RequestPermissions(this, new string[] { Manifest.Permission.ReadExternalStorage, Manifest.Permission.WriteExternalStorage, Manifest.Permission.AccessFineLocation }, REQUEST_PERMISSION_CODE);
                        }
                        else
                        {
                            isGrantedPermission = true;
                            Intent intentWeather = new Intent(this, typeof(WeatherReportActivity));
                            StartActivity(intentWeather);
                        }
                    }
                    else
                    {
                        // Below API 23 the permissions are granted at install, so the weather
                        // screen opens at once.
                        Intent intentWeatherOld = new Intent(this, typeof(WeatherReportActivity));
                        StartActivity(intentWeatherOld);
                    }

                    break;
                case Resource.Id.menu_payment:
                    OnlinePaymentFragment onlinePaymentFragment = new OnlinePaymentFragment();
                    FragmentTransaction onlinePaymentTransaction = this.FragmentManager.BeginTransaction();
                    onlinePaymentTransaction.Replace(Resource.Id.homeFrameLayout, onlinePaymentFragment);
                    onlinePaymentTransaction.Commit();
                    this.SetTitle(Resource.String.Payment);

                    break;
                case Resource.Id.menu_about:
                    AboutUsFragment aboutUsFragment = new AboutUsFragment();
                    FragmentTransaction aboutUsTransaction = this.FragmentManager.BeginTransaction();
                    aboutUsTransaction.Replace(Resource.Id.homeFrameLayout, aboutUsFragment);
                    aboutUsTransaction.Commit();
                    this.SetTitle(Resource.String.Aboutus);

                    break;
                case Resource.Id.menu_complaint:
                    ComplaintFragment complaintFragment = new ComplaintFragment();
                    FragmentTransaction complaintTransaction = this.FragmentManager.BeginTransaction();
                    complaintTransaction.Replace(Resource.Id.homeFrameLayout, complaintFragment);
                    complaintTransaction.Commit();
                    this.SetTitle(Resource.String.Complaint);
                    break;
                // Opens the system share chooser with the invite text and store link built in
                // OnCreate.
                case Resource.Id.menu_invite_friend:

                    Intent intentShare = new Intent(Android.Content.Intent.ActionSend);
                    intentShare.PutExtra(Android.Content.Intent.ExtraText, url);
                    intentShare.SetType("text/plain");
                    this.StartActivity(intentShare);
                    break;

                case Resource.Id.menu_rate_us:
                    Android.Net.Uri uri = Android.Net.Uri.Parse("market://details?id=com.companyname.PotatoNotificationApp2");
                    Intent intentrateus = new Intent(Intent.ActionView, uri);
                    try
                    {
                        StartActivity(intentrateus);
                    }
                    catch (ActivityNotFoundException)
                    {
                        DialogHelper.ShowDialogAlert("Alert", "unable to find market app!", this);
                        return;
                    }

                    break;
                case Resource.Id.menu_all_india_rate:
                    string DestinationA = "AllIndia";
                    ConnectAPI(DestinationA);
                    break;

                case Resource.Id.menu_unit_wise_rate:
                    string DestinationU1 = "UnitMarketRate";
                    ConnectAPI(DestinationU1);
                    break;
                // Opens language selection with PageFlagCome 2 and finishes this activity, so a
                // fresh MainActivity later applies the newly saved locale in OnCreate.
                case Resource.Id.menu_markettingtype:
                    Intent languageIntent = new Intent(this, typeof(SelectLanguageActivity));
                    languageIntent.AddFlags(ActivityFlags.NewTask);
                    languageIntent.PutExtra("PageFlagCome", 2);
                    StartActivity(languageIntent);
                    this.Finish();
                    break;
            }
            // Closes the drawer after any item that did not return early.
            drawerLayout.CloseDrawers();
        }
        /// <summary>
        /// Tells the server to log out using the stored login id and password with an empty
        /// DeviceId and flag 1. No result or error is checked, and because this is async void, an
        /// exception here is not caught by the caller.
        /// </summary>
        private async void LogOut()
        {

            LoginHttpServices service = new LoginHttpServices();
            User user = new User();
            user.LoginId = MobileNo;
            user.Password = Password;
            user.DeviceId = "";
            user.flag = 1;
            await service.ViaOTPLoginAsync(user);
        }

        /// <summary>
        /// Returns true only when Play services report Success. A user-resolvable error is just
        /// logged, while any other error also finishes the activity.
        /// </summary>
        private bool IsGoogleServicesAvailable()
        {
            int result = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
            if (result != ConnectionResult.Success)
            {
                if (GoogleApiAvailability.Instance.IsUserResolvableError(result))
                {
                    Log.Error("MAINACTIVITY", "SDK not installed");
                }
                else
                {
                    Log.Error("MAINACTIVITY", "This device is not supported");
                    // Finish only schedules the activity to close; the rest of OnCreate still runs
                    // after this returns.
                    this.Finish();
                }
                return false;
            }

            Log.Debug("MAINACTIVITY", "Google Services are available");
            return true;
        }
        /// <summary>
        /// Back from any screen whose title is not exactly "Home" puts the home fragment back and
        /// sets the title to "Home". A second Back then closes the app.
        /// </summary>
        public override void OnBackPressed()
        {
            if (Title != "Home")
            {
                HomeFragment fragment = new HomeFragment();
                FragmentTransaction transaction = this.FragmentManager.BeginTransaction();
                transaction.Replace(Resource.Id.homeFrameLayout, fragment);
                transaction.Commit();
                Title = "Home";
            }
            else if (Title == "Home")
            {
                // Closes this activity and every activity below it in the same task.
                FinishAffinity();
            }
        }
    }
}
