// Stand-ins for the outside libraries the app binds: OneSignal push, Picasso and Glide image loading (through
// the device's network), Google Play services, Firebase, AndroidHUD and Plugin.CurrentActivity. Push and the
// player id come from the stand-in device; no outside service is called.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using StandIn;

namespace Com.OneSignal.Abstractions
{
    public class OSNotificationPayload
    {
        public string body;
        public string title;
        public string smallIcon;
        public Dictionary<string, object> additionalData;
    }

    public class OSNotification
    {
        public OSNotificationPayload payload;
    }

    public class OSNotificationAction
    {
        public string actionID;
    }

    public class OSNotificationOpenedResult
    {
        public OSNotification notification;
        public OSNotificationAction action;
    }

    public delegate void NotificationReceived(OSNotification notification);
    public delegate void NotificationOpened(OSNotificationOpenedResult result);
    public delegate void IdsAvailableCallback(string playerID, string pushToken);
}

namespace Com.OneSignal.Abstractions.Subscription { sealed class NamespaceMarker { } }

namespace Com.OneSignal
{
    using Com.OneSignal.Abstractions;

    public class OneSignal
    {
        internal NotificationReceived Received;
        internal NotificationOpened Opened;

        public static OneSignal Current => Device.Current.OneSignal;

        /// <summary>
        /// The appId argument is ignored, and no registration with OneSignal takes place here.
        /// </summary>
        public Builder StartInit(string appId) => new Builder(this);

        public void IdsAvailable(IdsAvailableCallback callback) => callback(Device.Current.PlayerId, "push-token-" + Device.Current.PlayerId);

        public class Builder
        {
            readonly OneSignal owner;
            NotificationReceived received;
            NotificationOpened opened;
            internal Builder(OneSignal owner) { this.owner = owner; }
            public Builder HandleNotificationReceived(NotificationReceived handler) { received = handler; return this; }
            public Builder HandleNotificationOpened(NotificationOpened handler) { opened = handler; return this; }
            public void EndInit()
            {
                owner.Received = received;
                owner.Opened = opened;
            }
        }
    }
}

namespace Com.OneSignal.Android
{
    using Com.OneSignal.Abstractions;

    public class OverrideSettings : Java.Lang.Object
    {
        public global::Android.Support.V4.App.NotificationCompat.IExtender Extender;
    }

    public class OSNotificationReceivedResult : Java.Lang.Object
    {
        public OSNotificationPayload Payload;
    }

    public class OSNotificationDisplayedResult : Java.Lang.Object
    {
        public int AndroidNotificationId;
    }

    public abstract class NotificationExtenderService : global::Android.App.Service
    {
        internal OSNotificationReceivedResult Received;

        protected abstract bool OnNotificationProcessing(OSNotificationReceivedResult notification);

        protected virtual void OnHandleIntent(Intent intent) => OnNotificationProcessing(Received);

        internal void Handle(Intent intent) => OnHandleIntent(intent);

        protected OSNotificationDisplayedResult DisplayNotification(OverrideSettings overrideSettings)
        {
            var builder = new global::Android.Support.V4.App.NotificationCompat.Builder(this);
            overrideSettings?.Extender?.Extend(builder);
            Device.Current.Record("notification: " + Received?.Payload?.body + " (" + string.Join(", ", builder.Settings) + ")");
            return new OSNotificationDisplayedResult { AndroidNotificationId = 1 };
        }
    }
}

namespace Square.Picasso
{
    public class Picasso : Java.Lang.Object
    {
        /// <summary>
        /// Each call returns a new instance, unlike Picasso, which returns one shared singleton.
        /// </summary>
        public static Picasso With(Context context) => new Picasso();
        public RequestCreator Load(string path) => new RequestCreator(path);
    }

    public class RequestCreator : Java.Lang.Object
    {
        readonly string path;
        internal RequestCreator(string path) { this.path = path; }
        public void Into(ImageView target) => DeviceNetwork.LoadImage(path, target);
    }
}

namespace Com.Bumptech.Glide
{
    public class Glide : Java.Lang.Object
    {
        public static RequestManager With(Context context) => new RequestManager();
    }

    public class RequestManager : Java.Lang.Object
    {
        public RequestBuilder AsBitmap() => new RequestBuilder();
    }

    public class RequestBuilder : Java.Lang.Object
    {
        string model;
        public RequestBuilder Load(string url) { model = url; return this; }
        /// <summary>
        /// The options are ignored, so cache and signature settings have no effect in this stub,
        /// unlike Glide.
        /// </summary>
        public RequestBuilder Apply(Request.RequestOptions options) => this;
        public void Into(ImageView view) => DeviceNetwork.LoadImage(model, view);
    }
}

namespace Com.Bumptech.Glide.Request
{
    public class RequestOptions : Java.Lang.Object
    {
        /// <summary>
        /// The other options are discarded and this instance is returned unchanged, so nothing is
        /// combined as in Glide.
        /// </summary>
        public RequestOptions Apply(RequestOptions other) => this;
        public static RequestOptions SkipMemoryCacheOf(bool skipMemoryCache) => new RequestOptions();
        public static RequestOptions DiskCacheStrategyOf(Load.Engine.DiskCacheStrategy strategy) => new RequestOptions();
        public static RequestOptions SignatureOf(Signature.ObjectKey key) => new RequestOptions();
    }
}

namespace Com.Bumptech.Glide.Load.Engine
{
    public class DiskCacheStrategy : Java.Lang.Object
    {
        public static DiskCacheStrategy None { get; } = new DiskCacheStrategy();
    }
}

namespace Com.Bumptech.Glide.Signature
{
    public class ObjectKey : Java.Lang.Object
    {
        /// <summary>
        /// The key object is not stored, so no two keys differ, unlike Glide's ObjectKey, which
        /// compares by the wrapped object.
        /// </summary>
        public ObjectKey(Java.Lang.Object @object) { }
    }
}

namespace Android.Gms.Common
{
    public class ConnectionResult
    {
        public const int Success = 0;
    }

    // Play services report available on the stand-in device.
    public class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();
        /// <summary>
        /// This always reports success and never checks the device, unlike Play services.
        /// IsUserResolvableError is likewise always false.
        /// </summary>
        public int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;
        public bool IsUserResolvableError(int errorCode) => false;
    }
}

namespace Android.Gms.Common.Apis { sealed class NamespaceMarker { } }

namespace Firebase.Messaging { sealed class NamespaceMarker { } }

namespace AndroidHUD { sealed class NamespaceMarker { } }

namespace Plugin.CurrentActivity
{
    public class CrossCurrentActivity
    {
        public static CrossCurrentActivity Current { get; } = new CrossCurrentActivity();
        public global::Android.App.Activity Activity { get; set; }
    }
}
