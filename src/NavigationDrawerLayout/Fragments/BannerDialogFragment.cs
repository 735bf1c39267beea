/*
 * Shows a small dialog with a name and a phone number. Tapping its call row opens the phone dialer
 * with that number filled in. Callers create it through NewInstance with a Bundle whose "UserName"
 * and "MobileNo" strings replace the placeholder text set in OnCreateView.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace NavigationDrawerLayout.Fragments
{
    public class BannerDialogFragment : DialogFragment
    {
        private TextView txt_Name;
        private TextView txt_contact;
        private LinearLayout lin_call;
        /// <summary>
        /// Stores the bundle as Arguments, so the values are kept if the fragment is re-created and
        /// are read back in OnCreateView.
        /// </summary>
        public static BannerDialogFragment NewInstance(Bundle bundle)
        {
            BannerDialogFragment fragment = new BannerDialogFragment();
            fragment.Arguments = bundle;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.BannerStyle, container, false);
            txt_contact = view.FindViewById<TextView>(Resource.Id.txtMobileNumber);
            txt_Name = view.FindViewById<TextView>(Resource.Id.txtName);
            lin_call = view.FindViewById<LinearLayout>(Resource.Id.lin_call);

            // Placeholder text that stays only when no Arguments were supplied.
            txt_Name.Text = "Jane Doe";
            txt_contact.Text = "5550100123";

            // With Arguments present, Bundle.GetString returns null for a missing key, and that
            // null would blank the matching TextView.
            if (Arguments != null)
            {
                txt_Name.Text = Arguments.GetString("UserName");
                txt_contact.Text = Arguments.GetString("MobileNo");
            }
            lin_call.Click += Lin_call_Click;
            return view;
        }

        private void Lin_call_Click(object sender, System.EventArgs e)
        {
            // The number is read from the TextView at tap time, so the dialer gets whatever the
            // view shows. ActionDial only pre-fills the dialer and does not place the call.
            var uri = Android.Net.Uri.Parse("tel:" + txt_contact.Text);
            var intent = new Intent(Intent.ActionDial, uri);
            Activity.StartActivity(intent);
        }
    }
}
