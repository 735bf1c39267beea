/*
 * Activity that only inflates its OpenFileActivity layout when it is created and adds no other
 * behaviour.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using Android.Provider;
using Android.Database;
using Android.Content;
using Java.IO;
using Android.Text;
using AndroidResource = NavigationDrawerLayout.Resource;
using Console = System.Console;
using Uri = Android.Net.Uri;
using Android.Media;
using Android.Support.V4.App;

namespace NavigationDrawerLayout
{
    [Activity(Label = "OpenFileActivity")]
    public class OpenFileActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The base OnCreate must run first so the Activity is set up before the layout is
            // attached to it.
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.OpenFileActivity);
        }
    }
}
