/*
 * Registers the notification channel that notifications on Android 8.0 and later must name. On
 * older versions the method does nothing.
 */
using Android.App;
using Android.Content;
using Android.OS;

namespace NavigationDrawerLayout.Services
{
    public class LocalNotificationsService
    {
        const string channelId = "default";
        const string channelName = "Daily Market Rate";
        const string channelDescription = "India Potato daily market rate notifications.";

        public void CreateNotificationChannel()
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                NotificationChannel channel = new NotificationChannel(channelId, channelName, NotificationImportance.Default)
                {
                    Description = channelDescription
                };
                NotificationManager manager = (NotificationManager)Application.Context.GetSystemService(Context.NotificationService);
                // Creating a channel whose id already exists does not make a second one, so
                // calling this on every start is harmless.
                manager.CreateNotificationChannel(channel);
            }
        }
    }
}
