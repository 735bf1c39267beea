/*
 * Supplies an HTTP client handler and a hostname verifier for HTTPS connections. Every override
 * here hands the work straight to the base class or to the platform's default hostname verifier,
 * so checks behave as those defaults do.
 */
using Javax.Net.Ssl;

namespace NavigationDrawerLayout.HttpServices
{
    class BypassHostnameVerifier : Java.Lang.Object, IHostnameVerifier
    {
        public bool Verify(string hostname, ISSLSession session)
        {
            return HttpsURLConnection.DefaultHostnameVerifier.Verify(hostname, session);
        }
    }

    class BypassSslValidationClientHandler : Xamarin.Android.Net.AndroidClientHandler
    {
        [System.Obsolete]
        protected override SSLSocketFactory ConfigureCustomSSLSocketFactory(HttpsURLConnection connection)
        {
            return base.ConfigureCustomSSLSocketFactory(connection);
        }

        protected override IHostnameVerifier GetSSLHostnameVerifier(HttpsURLConnection connection)
        {
            return base.GetSSLHostnameVerifier(connection);
        }
    }
}
