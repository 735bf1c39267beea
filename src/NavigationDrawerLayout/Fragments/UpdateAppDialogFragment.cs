/*
 * Shows a dialog that asks the user to update the app and sends them to its store listing.
 * OnCreateView inflates the dialog layout, fills the title and body from string resources and
 * attaches the button handler. The click builds a market: view intent. If no installed app can
 * open that intent, the handler shows an alert dialog on the same host activity.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using NavigationDrawerLayout.Helpers;

namespace NavigationDrawerLayout.Fragments
{
    public class UpdateAppDialogFragment : DialogFragment
    {
        TextView txt_update_title;
        TextView txt_update_body;
        Button btn_update;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_dialog_AppUpdate, container, false);
            txt_update_title = view.FindViewById<TextView>(Resource.Id.txt_update_title);
            txt_update_body = view.FindViewById<TextView>(Resource.Id.txt_update_body);
            btn_update = view.FindViewById<Button>(Resource.Id.btn_update);

            txt_update_title.Text = Resources.GetString(Resource.String.txt_update_title);
            txt_update_body.Text = Resources.GetString(Resource.String.txt_update_body);

            btn_update.Click += Btn_update_Click;

            return view;
        }

        private void Btn_update_Click(object sender, EventArgs e)
        {
            // A store app handles the market scheme. If none is installed, StartActivity throws
            // ActivityNotFoundException, which the catch below turns into an alert.
            Android.Net.Uri uri = Android.Net.Uri.Parse("market://details?id=com.companyname.PotatoNotificationApp2");
            Intent intent = new Intent(Intent.ActionView, uri);
            try
            {
                Activity.StartActivity(intent);
            }
            catch (ActivityNotFoundException)
            {
                DialogHelper.ShowDialogAlert("Alert", "unable to find market app!", Activity);
            }
        }
    }
}
