/*
 * Displays a static contact-us layout; OnCreate only inflates it, with no data, network calls or
 * event handlers.
 */
using Android.App;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "ContactUsPageActivity")]
    public class ContactUsPageActivity : Activity
    {

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_Contactus);
        }
    }
}
