/*
 * Reports whether the device has an active network that is connected. With no active network,
 * ActiveNetworkInfo is null and the result is false.
 */
using Android.App;
using Android.Content;
using Android.Net;

namespace NavigationDrawerLayout.Helpers
{
    public static class CommonHelperClass
    {
        public static bool IsConnectivityAvailable(Activity context)
        {
            ConnectivityManager connectivityManager = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
            return connectivityManager.ActiveNetworkInfo != null && connectivityManager.ActiveNetworkInfo.IsConnected;
        }
    }
}
