/*
 * Handles OneSignal notification-extender intents as a non-exported job service and shows each
 * incoming notification itself, with a custom sound and icon. OnNotificationProcessing displays
 * the notification through one shared set of override settings, whose Extender edits the
 * notification builder. OnHandleIntent lets the base class process the intent first and then opens
 * SingleNotificationActivity.
 */
using System;
using Android.App;
using Com.OneSignal.Abstractions;
using Android.Graphics;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Text;
using Android.Util;
using Android.Widget;
using NavigationDrawerLayout.Activities;
using Android.Content;
using Com.OneSignal.Android;

namespace NavigationDrawerLayout
{
    [Service(Permission = "android.permission.BIND_JOB_SERVICE", Exported = false)]
    [IntentFilter(new[] { "com.onesignal.NotificationExtender" })]
    public sealed class OneSignalNotificationExtenderService : NotificationExtenderService
    {
        // Static, so every notification this service handles reuses the same settings and the same
        // Extender instance.
        private static readonly OverrideSettings _displaySettings = new OverrideSettings
        {
            Extender = new Extender()
        };

        protected override void OnHandleIntent(Intent intent)
        {
            base.OnHandleIntent(intent);
            // The base call has already consumed the incoming intent, so reusing the parameter
            // here only builds the activity launch intent.
            intent = new Intent(this, typeof(SingleNotificationActivity));
            // Necessary, because it is Service --> there is not an existing activity stack
            intent.AddFlags(ActivityFlags.NewTask);
            this.StartActivity(intent);
        }

        protected override bool OnNotificationProcessing(OSNotificationReceivedResult p0)
        {
            DisplayNotification(_displaySettings);

            // Returning true marks the notification as handled here, so OneSignal does not also
            // show its own default version.
            return true;
        }

        private sealed class Extender : Java.Lang.Object, NotificationCompat.IExtender
        {
            public NotificationCompat.Builder Extend(NotificationCompat.Builder builder)
            {
                // Convert.ToString turns a null URI into an empty string, so the blank check also
                // covers a device with no default notification ringtone.
                var defaultRingtonePath = System.Convert.ToString(Android.Media.RingtoneManager.GetDefaultUri(Android.Media.RingtoneType.Notification));
                if (string.IsNullOrWhiteSpace(defaultRingtonePath))
                    return builder;

                // Clearing only the Sound bit from All keeps the default vibration and lights,
                // while SetSound plays the default ringtone URI found above.
                return builder.SetDefaults((int)NotificationDefaults.All & ~(int)NotificationDefaults.Sound).SetSound(Android.Net.Uri.Parse(defaultRingtonePath)).SetSmallIcon(NavigationDrawerLayout.Resource.Drawable.ic_launcher);
            }
        }
    }
}
