/*
 * Shows the current weather for the device's last known GPS position, taken from OpenWeatherMap's
 * current-weather endpoint in metric units. OnCreate reads the cached fix and, if there is one,
 * starts GetWeatherReport. That method fetches the JSON off the UI thread, deserializes it into
 * WeatherRoot and fills the city, temperature and wind/cloud text views.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Android.App;
using Android.Locations;
using Android.OS;
using Android.Widget;
using NavigationDrawerLayout.Helpers;
using NavigationDrawerLayout.Model;
using Newtonsoft.Json;

namespace NavigationDrawerLayout.Activities
{
    [Activity(Label = "WeatherReportActivity")]
    public class WeatherReportActivity : Activity
    {
        private TextView txtCity, txtCelsius, txtDescription;
        private ProgressDialog _progressDialog;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.WeatherReportPage);

            _progressDialog = new ProgressDialog(this);
            _progressDialog.SetMessage("Please Wait....");
            _progressDialog.SetCanceledOnTouchOutside(false);

            txtCity = FindViewById<TextView>(Resource.Id.txtCity);
            txtCelsius = FindViewById<TextView>(Resource.Id.txtCelsius);
            txtDescription = FindViewById<TextView>(Resource.Id.txtDescription);

            LocationManager locationManager = (LocationManager)GetSystemService(LocationService);
            // Returns only a fix the GPS provider has already cached and asks for no new one, so
            // it is null when none exists; then only an alert is shown.
            Location location = locationManager.GetLastKnownLocation(LocationManager.GpsProvider);
            if (location == null)
            {
                DialogHelper.ShowDialogAlert("Error", "No Location Available. Please turn on your location and try again!", this);
            }
            else
            {
                GetWeatherReport(location.Latitude, location.Longitude);
            }
        }

        private async void GetWeatherReport(double lat, double lon)
        {
            // InvariantCulture keeps "." as the decimal point, e.g. 26.85 rather than "26,85" on
            // comma cultures. units=metric gives the temperature in Celsius and wind speed in
            // metres per second.
            string url = "http://api.openweathermap.org/data/2.5/weather?lat=" + lat.ToString(CultureInfo.InvariantCulture) + "&lon=" + lon.ToString(CultureInfo.InvariantCulture) + "&units=metric&appid=YOUR_OPENWEATHER_APP_ID";
            try
            {
                _progressDialog.Show();
                // Task.Run moves the blocking HTTP call off the UI thread; the await then resumes
                // on the UI thread, where the text views can be set.
                string result = await Task.Run(() => new NavigationDrawerLayout.Helper.Helper().GetHTTPData(url));
                WeatherRoot weather = JsonConvert.DeserializeObject<WeatherRoot>(result);
                txtCity.Text = weather.name;
                txtCelsius.Text = weather.main.temp + " °C";
                // E.g. speed 3.6, deg 220 and clouds 40 give "Wind : 3.6 m/s, 220°", then "Clouds
                // : 40 %" on a second line.
                txtDescription.Text = "Wind : " + weather.wind.speed + " m/s, " + weather.wind.deg + "°\nClouds : " + weather.clouds.all + " %";
            }
            catch (Exception)
            {
                // Any failure, including a missing JSON section that causes a null dereference,
                // shows this same message.
                DialogHelper.ShowDialogAlert("Error", "Error occured.Please try again later!", this);
            }
            finally
            {
                _progressDialog.Dismiss();
            }
        }
    }
}
