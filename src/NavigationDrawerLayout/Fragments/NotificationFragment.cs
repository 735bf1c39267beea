/*
 * Shows the last notification saved in the private "Notification" shared preferences as a one-row
 * list, and shows its title in a toast when the row is tapped. OnCreateView reads the stored Title
 * and Body into fields before LoadTarget builds the list from them, so that order must be kept.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using NavigationDrawerLayout.Adapter;
using NavigationDrawerLayout.Model;
using System.Collections.Generic;
using System.Text;
using Android.Preferences;
using Android.Content;

namespace NavigationDrawerLayout.Fragments
{
    public class NotificationFragment : Fragment
    {
        ListView _listViewTarget;
        List<NotificationModel> ListTarget;
        ISharedPreferences SR;
        string Title;
        string Body;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.Notification, container, false);
            SR = Application.Context.GetSharedPreferences("Notification", FileCreationMode.Private);
            // Absent keys fall back to empty strings, so the list still gets one row, with blank
            // text, when nothing was stored.
            Title =SR.GetString("Title", "");
            Body =SR.GetString("Body", "");
            _listViewTarget = view.FindViewById<ListView>(Resource.Id.Notlistdetails);
            LoadTarget();

            _listViewTarget.ItemClick += _listViewTarget_ItemClick;

            return view;
        }

        private void _listViewTarget_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // e.Position indexes ListTarget, the same list handed to the adapter, so a tapped row
            // maps to its model.
            Toast.MakeText(Application.Context, ListTarget[e.Position].Title, ToastLength.Short).Show();
        }

        async void LoadTarget()
        {
            ListTarget = new List<NotificationModel>();
                ListTarget.Insert(0,new NotificationModel() { Title = Title, Body =Body });
           
            _listViewTarget.Adapter = new NotificationAdapter(Application.Context, ListTarget);
        }
    }
}
