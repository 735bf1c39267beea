/*
 * Performs a blocking HTTP GET with HttpURLConnection and returns the response body as one string.
 * Lines are read with BufferedReader and appended one after another. The text is stored in the
 * stream field and returned. When the status is not 200, or an exception is caught and its message
 * written to debug output, nothing new is stored and the field's current value is returned, which
 * is null on a new instance.
 */
using System;
using System.Linq;
using System.Text;
using Android.Widget;
using Android.Content;
using Android.App;
using AlertDialog = Android.App.AlertDialog;
using Android.Util;
using Android.Print;
using Android.Locations;

namespace NavigationDrawerLayout.Helper
{
    public class Helper
    {
        string stream;

        public Helper()
        {
        }
        public string GetHTTPData(string urlString)
        {
            try
            {

                Java.Net.URL url = new Java.Net.URL(urlString);
                
                
                using (var connection = (Java.Net.HttpURLConnection)url.OpenConnection())
                {
                    if (connection.ResponseCode == Java.Net.HttpStatus.Ok)
                    {//200
                        var reader = new Java.IO.BufferedReader(new Java.IO.InputStreamReader(connection.InputStream));
                        var buffer = new StringBuilder();

                        String input;
                        // ReadLine drops line terminators, so a multi-line body comes back joined
                        // into a single line.
                        while ((input = reader.ReadLine()) != null)

                            buffer.Append(input);

                        stream = buffer.ToString();
                        connection.Disconnect();
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.Message);
            }
            return stream;
        }
    }
}
