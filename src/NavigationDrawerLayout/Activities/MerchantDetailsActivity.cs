/*
 * Shows one merchant's details passed in through the launching intent and lets the user dial the
 * merchant's number. OnCreate reads the extras, looks up the views, hides the block and district
 * rows when those values are missing, fills the text views and wires a tap on the number to the
 * phone dialer.
 */
using System;

using Android.App;
using Android.OS;
using Android.Support.V7.App;

using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Net;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "MerchantDetailsActivity")]
    public class MerchantDetailsActivity : Activity
    {
        TextView tvUserName,txtNumber,txstate,tvBlock,tvDistrict;
        string UserName, MobileNo, Block, District, State;
        int MemberId;
        LinearLayout Districtlayout, Blocklayout,lin_contactno;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.MerchantDetials_layout);

            UserName = Intent.GetStringExtra("UserName");
            MobileNo = Intent.GetStringExtra("MobileNo");
            MemberId = Intent.GetIntExtra("UserId", 0);
            Block = Intent.GetStringExtra("Block");
            District = Intent.GetStringExtra("District");
            State = Intent.GetStringExtra("State");


            tvUserName = FindViewById<TextView>(Resource.Id.tvUserName);
            txtNumber = FindViewById<TextView>(Resource.Id.txtNumber);
            txstate = FindViewById<TextView>(Resource.Id.txstate);
            tvBlock = FindViewById<TextView>(Resource.Id.tvBlock);
            tvDistrict = FindViewById<TextView>(Resource.Id.tvDistrict);
            Districtlayout = FindViewById<LinearLayout>(Resource.Id.Districtlayout);
            Blocklayout = FindViewById<LinearLayout>(Resource.Id.Blocklayout);
            lin_contactno = FindViewById<LinearLayout>(Resource.Id.lin_contactno);

            // A null or empty extra hides the whole row, label included, rather than showing a
            // blank value; the text is still assigned below, so a hidden row just holds null or
            // empty text.
            if (Block == "" || Block == null)
            {
                Blocklayout.Visibility = ViewStates.Gone;
            }
          
            if (District == "" || District == null)
            {
                Districtlayout.Visibility = ViewStates.Gone;
            }
            tvUserName.Text = UserName;
            txtNumber.Text = MobileNo;
            txstate.Text = State;
            tvBlock.Text = Block;
            tvDistrict.Text = District;

         
            // ActionDial only opens the dialer with the number filled in and leaves placing the
            // call to the user, so no call permission is involved. If MobileNo is null the string
            // concatenation yields just "tel:" and the dialer opens with no number.
            txtNumber.Click += delegate 
            {
               
                var uri = Android.Net.Uri.Parse("tel:" + MobileNo);
              
                var intent = new Intent(Intent.ActionDial, uri);

                StartActivity(intent);
                
            };
        }
     
        public override void OnBackPressed()
        {
            base.OnBackPressed();
        }
    }
}
