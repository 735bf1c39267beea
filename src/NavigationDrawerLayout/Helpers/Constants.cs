/*
 * Holds a shared, reassignable message about a missing internet connection.
 */
namespace NavigationDrawerLayout.Helpers
{
    public static class Constants
    {
        public static string strNoInternet = "No Internet Connection. Please check your internet connection and try again.";
    }
}
