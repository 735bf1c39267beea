/*
 * Sets up OneSignal push notifications when the application process starts and routes "Todays
 * Rate" notifications to SingleNotificationActivity. Both the received and opened handlers read
 * NotificationType from the payload's additional data and start that activity when it matches; the
 * received handler also plays the default notification sound.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Media;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.OneSignal;
using Com.OneSignal.Abstractions;

namespace NavigationDrawerLayout.Activities
{
   public class NotificationHandlerClass : Application
    {
        /// <summary>
        /// Static, holding the NotificationType of the last notification handled, or empty when its
        /// additional data lacked that key.
        /// </summary>
        static string pushScreenName;
        Ringtone _ringTone;

        public override void OnCreate()
        {
            base.OnCreate();
            OneSignal.Current.StartInit("YOUR_ONESIGNAL_APP_ID").
                HandleNotificationReceived(HandleNotificationReceived).
                HandleNotificationOpened(HandleNotificationOpened).
                EndInit();

          

        }

        private  void HandleNotificationReceived(OSNotification notification)
        {
            // The ringtone is created once and reused, and started only if it is not already
            // playing, so notifications arriving close together do not stack sounds.
            var alarmUri = RingtoneManager.GetDefaultUri(RingtoneType.Notification);
            if (_ringTone == null)
                _ringTone = RingtoneManager.GetRingtone(this, alarmUri);
            if (!_ringTone.IsPlaying)
                _ringTone.Play();
            
            var data = notification.payload;


            Dictionary<string, object> additionalData = data.additionalData;

            if (additionalData != null)
            {

                if (additionalData.ContainsKey("NotificationType"))
                {
                    pushScreenName = Convert.ToString(additionalData["NotificationType"]);

                    if (pushScreenName == "Todays Rate")
                    {
                        var intent = new Intent(this, typeof(SingleNotificationActivity));
                        // Starting an activity from an Application context needs NewTask, because
                        // there is no existing activity task to place it in.
                        intent.AddFlags(ActivityFlags.NewTask);
                        StartActivity(intent);
                    }
                }
                else
                {
                    pushScreenName = "";
                }

            }

        }
        /// <summary>
        /// Same routing as on receipt but without the sound; runs when the user taps the
        /// notification.
        /// </summary>
        private  void HandleNotificationOpened(OSNotificationOpenedResult result) 
        {
            OSNotificationPayload payload = result.notification.payload;
            Dictionary<string, object> additionalData = payload.additionalData;

            if (additionalData != null)
            {

                if (additionalData.ContainsKey("NotificationType"))
                {
                    pushScreenName = Convert.ToString(additionalData["NotificationType"]);

                    if (pushScreenName == "Todays Rate")
                    {
                        var intent = new Intent(this, typeof(SingleNotificationActivity));
                        intent.AddFlags(ActivityFlags.NewTask);
                        StartActivity(intent);
                    }
                }
                else
                {
                    pushScreenName = "";
                }
            }
           

        }


    }

}
