/*
 * Shows a read-only business profile built entirely from string extras on the launching Intent.
 * OnCreate inflates the layout, binds each view by id and copies each extra into a field. It then
 * writes those fields into the matching TextViews and loads the picture path into the ImageView
 * through Glide, with caching turned off. Tapping the mobile number hands it to the phone dialer.
 * Nothing is fetched or saved here, and the data lives only as long as this activity instance.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using NavigationDrawerLayout.Adapter;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using System;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "BusinessProfileDetailsActivity")]
    public class BusinessProfileDetailsActivity : Activity
    {
        /// <summary>
        /// View references filled by FindViewById in OnCreate after SetContentView; before that
        /// call they are null.
        /// </summary>
        TextView tvUserName;
        TextView tvcompanyName;
        TextView tvEstablishment;
        TextView tvCity;
        TextView tvUnit;
        TextView tvMobile;
        TextView tvEmail;
        TextView tvpassword;
        TextView tvConpassword;
        TextView tvGst;
        TextView tvturnover;
        TextView tvSupplierType;
        TextView tvstate;
        TextView tvdistrict;
        ImageView business_image;

        /// <summary>
        /// Copies of the Intent extras; GetStringExtra gives null for any key the caller did not
        /// put.
        /// </summary>
        string UserName;
        string CompanyName;
        string Establishment;
        string SupplierType;
        string State;
        string DistrictName;
        string Unit;
        string City;
        string Mobile;
        string Email;
        string GSTNumber;
        string TurnOver;
        string ProfilePicturePath;
        LinearLayout lin_contactno;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Create your application here
            SetContentView(Resource.Layout.activity_businessprofiledetails);

            tvUserName = FindViewById<TextView>(Resource.Id.tvUserName);
            tvcompanyName = FindViewById<TextView>(Resource.Id.tvcompanyName);
            tvEstablishment = FindViewById<TextView>(Resource.Id.tvEstablishment);
            tvCity = FindViewById<TextView>(Resource.Id.tvCity);
            tvUnit = FindViewById<TextView>(Resource.Id.tvUnit);
            tvMobile = FindViewById<TextView>(Resource.Id.tvMobile);
            tvEmail = FindViewById<TextView>(Resource.Id.tvEmail);
            tvpassword = FindViewById<TextView>(Resource.Id.tvpassword);
            tvConpassword = FindViewById<TextView>(Resource.Id.tvConpassword);
            tvGst = FindViewById<TextView>(Resource.Id.tvGst);
            tvturnover = FindViewById<TextView>(Resource.Id.tvturnover);
            tvSupplierType = FindViewById<TextView>(Resource.Id.tvSupplierType);
            tvdistrict = FindViewById<TextView>(Resource.Id.tvdistrict);
            tvstate = FindViewById<TextView>(Resource.Id.tvstate);
            business_image = FindViewById<ImageView>(Resource.Id.business_image);
            lin_contactno = FindViewById<LinearLayout>(Resource.Id.lin_contactno);

            // Each key must match, including case, the name the launching code used when it put
            // the extra.
            UserName = Intent.GetStringExtra("UserName");
            CompanyName = Intent.GetStringExtra("CompanyName");
            Establishment = Intent.GetStringExtra("Establishment");
            SupplierType = Intent.GetStringExtra("SupplierType");
            State = Intent.GetStringExtra("State");
            DistrictName = Intent.GetStringExtra("DistrictName");
            Unit = Intent.GetStringExtra("Unit");
            City = Intent.GetStringExtra("City");
            Mobile = Intent.GetStringExtra("Mobile");
            Email = Intent.GetStringExtra("Email");
            GSTNumber = Intent.GetStringExtra("GSTNumber");
            TurnOver = Intent.GetStringExtra("TurnOver");
            ProfilePicturePath = Intent.GetStringExtra("ProfilePicturePath");

            // These Glide options skip the memory cache and store nothing on disk. They also add a
            // signature key from the current millisecond (0 to 999), so a picture replaced on the
            // server at the same path is fetched again instead of being shown from cache.
            var option = new Com.Bumptech.Glide.Request.RequestOptions();
            option.Apply((Com.Bumptech.Glide.Request.RequestOptions.SkipMemoryCacheOf(true)))
                .Apply(Com.Bumptech.Glide.Request.RequestOptions.DiskCacheStrategyOf(Com.Bumptech.Glide.Load.Engine.DiskCacheStrategy.None))
                  .Apply((Com.Bumptech.Glide.Request.RequestOptions.SignatureOf(new Com.Bumptech.Glide.Signature.ObjectKey(DateTime.Now.Millisecond))));

            tvUserName.Text = UserName;
            tvcompanyName.Text = CompanyName;
            tvEstablishment.Text = Establishment;
            tvCity.Text = City;
            tvUnit.Text = Unit;
            tvMobile.Text = Mobile;
            tvEmail.Text = Email;
            tvGst.Text = GSTNumber;
            tvturnover.Text = TurnOver;
            tvSupplierType.Text = SupplierType;
            tvdistrict.Text = DistrictName;
            tvstate.Text = State;
            // ApplicationContext ties the request to the application's lifecycle rather than this
            // activity's; the bitmap is loaded from ProfilePicturePath with the options above.
            Com.Bumptech.Glide.Glide.With(ApplicationContext).AsBitmap().Load(ProfilePicturePath).Apply(option).Into(business_image);
            tvMobile.Click += (e, i) =>
            {
                // ActionDial opens the dialer with the number filled in but does not place the
                // call; a null Mobile concatenates as an empty string, giving just "tel:".
                var uri = Android.Net.Uri.Parse("tel:" + Mobile);
                Intent intent = new Intent(Intent.ActionDial, uri);
                StartActivity(intent);
            };
        }


        public override void OnBackPressed()
        {
            base.OnBackPressed();
            Finish();
        }
    }
}
