// Stand-in for Mono.Android's Android.Content, Android.Content.PM and Android.Content.Res: contexts, intents,
// preferences, dialogs' callbacks, the package manager and resources, backed by the stand-in device.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using StandIn;

namespace Android.Content
{
    public enum FileCreationMode { Private = 0, Append = 32768 }

    [Flags]
    public enum ActivityFlags { ClearTop = 0x4000000, NewTask = 0x10000000, ClearTask = 0x8000 }

    public enum DialogButtonType { Negative = -2, Positive = -1 }

    public abstract class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string LayoutInflaterService = "layout_inflater";
        public const string NotificationService = "notification";
        public const string LocationService = "location";

        public virtual Context ApplicationContext => Android.App.Application.Context;
        public virtual Res.Resources Resources => Device.Current.Resources;
        public virtual PM.PackageManager PackageManager => Device.Current.PackageManager;
        public virtual string PackageName => Device.Current.PackageManager.Name;
        public virtual ContentResolver ContentResolver { get; } = new ContentResolver();

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => Device.Current.Preferences(name);

        public virtual Java.Lang.Object GetSystemService(string name) => Device.Current.SystemService(name, this);

        public string GetString(int resId) => Resources.GetString(resId);

        public virtual void StartActivity(Intent intent) => Device.Current.StartActivity(this, intent, -1);

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));

        public virtual PM.Permission CheckSelfPermission(string permission) => Device.Current.IsGranted(permission) ? PM.Permission.Granted : PM.Permission.Denied;
    }

    public class ContextWrapper : Context { }

    public class ContentResolver : Java.Lang.Object { }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public const string ExtraAllowMultiple = "android.intent.extra.ALLOW_MULTIPLE";

        readonly Bundle extras = new Bundle();

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        /// <summary>
        /// The context argument is ignored in this stub; Android's Intent(Context, Class) takes the
        /// package name from it to build the component name.
        /// </summary>
        public Intent(Context packageContext, Type type) { Component = type; }

        public Type Component { get; set; }
        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public string Package { get; set; }
        public ActivityFlags Flags { get; set; }
        public ClipData ClipData { get; set; }
        public Bundle Extras => extras.IsEmpty ? null : extras;

        public Intent PutExtra(string name, string value) { extras.PutString(name, value); return this; }
        public Intent PutExtra(string name, int value) { extras.PutInt(name, value); return this; }
        public Intent PutExtra(string name, bool value) { extras.PutBoolean(name, value); return this; }
        public string GetStringExtra(string name) => extras.GetString(name);
        public int GetIntExtra(string name, int defaultValue) => extras.GetInt(name, defaultValue);
        internal object Extra(string name) => extras.Values.TryGetValue(name, out var v) ? v : null;
        internal IEnumerable<KeyValuePair<string, object>> AllExtras => extras.Values;

        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetPackage(string packageName) { Package = packageName; return this; }

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.extras.Values[ExtraIntent] = target;
            chooser.extras.PutString(ExtraTitle, title);
            return chooser;
        }
    }

    public class ClipData : Java.Lang.Object
    {
        /// <summary>
        /// No member here adds to this list, so ItemCount is always 0 and GetItemAt always throws,
        /// unlike Android's ClipData, which is built with a first item and grows through AddItem.
        /// </summary>
        readonly List<Item> items = new List<Item>();
        public int ItemCount => items.Count;
        public Item GetItemAt(int index) => items[index];

        public class Item : Java.Lang.Object
        {
            public Item(Android.Net.Uri uri) { Uri = uri; }
            public Android.Net.Uri Uri { get; }
        }
    }

    /// <summary>
    /// Empty in this stub, unlike Android's IntentFilter, which holds the actions, categories and
    /// data that intents are matched against.
    /// </summary>
    public class IntentFilter : Java.Lang.Object { }

    public class ActivityNotFoundException : Java.Lang.Exception
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public interface ISharedPreferences : Android.Runtime.IJavaObject
    {
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : Android.Runtime.IJavaObject
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor Clear();
        bool Commit();
    }

    public interface IDialogInterface : Android.Runtime.IJavaObject
    {
        void Dismiss();
        void Cancel();
    }

    public interface IDialogInterfaceOnClickListener : Android.Runtime.IJavaObject
    {
        void OnClick(IDialogInterface dialog, int which);
    }

    public interface IDialogInterfaceOnMultiChoiceClickListener : Android.Runtime.IJavaObject
    {
        void OnClick(IDialogInterface dialog, int which, bool isChecked);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }
}

namespace Android.Content.PM
{
    public enum Permission { Granted = 0, Denied = -1 }

    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }

    [Flags]
    public enum PackageInfoFlags { None = 0 }

    public class PackageInfo : Java.Lang.Object
    {
        public int VersionCode { get; internal set; }
        public string VersionName { get; internal set; }
        public string PackageName { get; internal set; }
    }

    // Reads the app's embedded AndroidManifest.xml.
    public class PackageManager : Java.Lang.Object
    {
        internal string Name;
        internal int VersionCode;
        internal string VersionName;
        internal string Label;

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // Only the app's own package is known here, so any other name throws and the flags are
            // ignored, unlike Android, which looks up any installed package it can see.
            if (packageName != Name)
                throw new NameNotFoundException(packageName);
            return new PackageInfo { PackageName = Name, VersionCode = VersionCode, VersionName = VersionName };
        }

        public class NameNotFoundException : Java.Lang.Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }
}

namespace Android.Content.Res
{
    public class Configuration : Java.Lang.Object
    {
        public Java.Util.Locale Locale { get; set; } = new Java.Util.Locale("en");
        public void SetLocale(Java.Util.Locale locale) => Locale = locale;
    }

    // Strings come from the app's values/strings.xml.
    public class Resources : Java.Lang.Object
    {
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
        public Configuration Configuration { get; private set; } = new Configuration();
        /// <summary>
        /// The display metrics argument is ignored in this stub, unlike Android, which also copies
        /// it into the resources' metrics.
        /// </summary>
        public void UpdateConfiguration(Configuration config, Android.Util.DisplayMetrics dm) => Configuration = config;
        public string GetString(int id) => Device.Current.App.GetString(id);

        public class NotFoundException : Java.Lang.Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}
