// Stand-in for Mono.Android's Android.App: activities, the application, fragments, dialogs, services and
// notifications, run by the stand-in device (StandIn.Device) on its UI thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using StandIn;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    [Flags]
    public enum NotificationDefaults { Sound = 1, Vibrate = 2, Lights = 4, All = -1 }

    public enum NotificationImportance { Low = 2, Default = 3, High = 4 }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceAttribute : Attribute
    {
        public string Permission { get; set; }
        public bool Exported { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
    }

    public class ContextThemeWrapper : ContextWrapper { }

    public class Application : ContextWrapper
    {
        readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks>();

        public Application() { }
        public Application(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) { }

        public static Android.Content.Context Context => Device.Current.Application;

        public virtual void OnCreate() { }
        public virtual void OnTerminate() { }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => callbacks.Add(callback);
        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => callbacks.Remove(callback);
        internal void Notify(Action<IActivityLifecycleCallbacks> call) => callbacks.ToList().ForEach(call);

        public interface IActivityLifecycleCallbacks : Android.Runtime.IJavaObject
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityDestroyed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityStarted(Activity activity);
            void OnActivityStopped(Activity activity);
        }
    }

    public class Activity : ContextThemeWrapper
    {
        readonly Device device = Device.Current;
        internal View Content;
        internal readonly Dictionary<int, Dialog> ManagedDialogs = new Dictionary<int, Dialog>();
        FragmentManager fragmentManager;

        public Intent Intent { get; set; }
        public Window Window { get; } = new Window();
        public string Title { get; set; }
        public bool IsFinishing { get; internal set; }
        public Application Application => Device.Current.Application;
        public FragmentManager FragmentManager => fragmentManager ??= new FragmentManager(this);
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public override Android.Content.Context ApplicationContext => Device.Current.Application;

        public void SetTitle(int titleId) => Title = GetString(titleId);

        public virtual void SetContentView(int layoutResID) => Content = LayoutInflater.Inflate(layoutResID, null);
        public virtual void SetContentView(View view) => Content = view;

        public View FindViewById(int id) => Content?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual void OnBackPressed() => Finish();
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Permission[] grantResults) { }
        protected virtual void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data) { }
        [Obsolete]
        protected virtual Dialog OnCreateDialog(int id) => null;

        internal void PerformCreate() => OnCreate(null);
        internal void PerformStart() { OnStart(); OnResume(); }
        internal void PerformStop() { OnPause(); OnStop(); }
        internal void PerformDestroy() { fragmentManager?.DestroyViews(); OnDestroy(); }
        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        [Obsolete]
        public void ShowDialog(int id)
        {
            if (!ManagedDialogs.TryGetValue(id, out var dialog))
                ManagedDialogs[id] = dialog = OnCreateDialog(id);
            dialog?.Show();
        }

        public void StartActivityForResult(Intent intent, int requestCode) => Device.Current.StartActivity(this, intent, requestCode);

        public virtual void Finish() => Device.Current.Finish(this);
        public void FinishAffinity() => Device.Current.FinishAffinity();

        public void RunOnUiThread(Action action) => device.Post(action);

        public void RequestPermissions(string[] permissions, int requestCode) => Device.Current.RequestPermissions(this, permissions, requestCode);
    }

    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }
        public Android.Content.Context Context => Activity;
        public Android.Content.Res.Resources Resources => Activity.Resources;
        public FragmentManager FragmentManager => Activity?.FragmentManager;
        public Bundle Arguments { get; set; }
        public View View { get; internal set; }

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnDestroyView() { }

        public void StartActivity(Intent intent) => Activity.StartActivity(intent);

        internal View Attach(Activity activity, ViewGroup container)
        {
            Activity = activity;
            OnCreate(null);
            View = OnCreateView(LayoutInflater.From(activity), container, null);
            return View;
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly Activity Host;
        // The fragment shown in each container: its view is destroyed when it is replaced or the activity is destroyed.
        internal readonly Dictionary<int, Fragment> Shown = new Dictionary<int, Fragment>();
        internal FragmentManager(Activity host) { Host = host; }
        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
        internal void DestroyViews() { Shown.Values.ToList().ForEach(f => f.OnDestroyView()); Shown.Clear(); }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action> operations = new List<Action>();
        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Replace(containerViewId, fragment, null);

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            operations.Add(() =>
            {
                var container = (ViewGroup)manager.Host.FindViewById(containerViewId)
                    ?? throw new ArgumentException("No view found for id " + Device.Current.App.IdName(containerViewId) + " for fragment " + fragment.GetType().Name);
                if (manager.Shown.TryGetValue(containerViewId, out var replaced))
                    replaced.OnDestroyView();
                manager.Shown[containerViewId] = fragment;
                var view = fragment.Attach(manager.Host, container);
                container.RemoveAllViews();
                if (view != null)
                    container.AddView(view);
            });
            return this;
        }

        /// <summary>
        /// Always returns 0 in this stub and posts each queued replace to run later on the device's
        /// UI thread. Android's Commit also schedules the work, but it returns the back-stack entry
        /// id, or a negative number when the transaction was not added to the back stack.
        /// </summary>
        public int Commit()
        {
            operations.ForEach(o => Device.Current.Post(o));
            return 0;
        }

        internal void Show(DialogFragment fragment) =>
            Device.Current.Post(() => fragment.ShowIn(manager.Host));
    }

    public class DialogFragment : Fragment
    {
        public Dialog Dialog { get; private set; }
        public bool Cancelable { get; set; } = true;

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);

        /// <summary>
        /// Ignores the tag and always returns 0 in this stub. Android records the tag for the
        /// fragment and returns the result of committing the transaction.
        /// </summary>
        public int Show(FragmentTransaction transaction, string tag)
        {
            transaction.Show(this);
            return 0;
        }

        public void Show(FragmentManager manager, string tag) => manager.BeginTransaction().Show(this);

        public void Dismiss() => Dialog?.Dismiss();

        internal void ShowIn(Activity activity)
        {
            Activity = activity;
            OnCreate(null);
            Dialog = OnCreateDialog(null);
            View = OnCreateView(LayoutInflater.From(activity), null, null);
            if (View != null)
                Dialog.SetContentView(View);
            Dialog.SetCancelable(Cancelable);
            Dialog.Show();
        }
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        internal string TitleText;
        internal View ContentView;
        internal bool IsCancelable = true;

        public Dialog(Android.Content.Context context) { Context = context; }

        public Android.Content.Context Context { get; }
        public bool IsShowing { get; internal set; }
        public Window Window { get; } = new Window();

        public virtual void Show() => Device.Current.ShowDialog(this);
        /// <summary>
        /// Does the same as Dismiss in this stub. Android's Hide only hides the window without
        /// dismissing the dialog.
        /// </summary>
        public void Hide() => Device.Current.CloseDialog(this);
        public void Dismiss() => Device.Current.CloseDialog(this);
        public void Cancel() => Dismiss();

        public void SetTitle(string title) => TitleText = title;
        public void SetContentView(View view) => ContentView = view;
        public void SetContentView(int layoutResID) => ContentView = LayoutInflater.From(Context).Inflate(layoutResID, null);
        public void SetCancelable(bool flag) => IsCancelable = flag;
        /// <summary>
        /// Ignores its argument in this stub. Android uses it to decide whether a touch outside the
        /// window cancels the dialog.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel) { }
        public T FindViewById<T>(int id) where T : View => (T)ContentView?.FindViewById(id);

        internal virtual void Describe(StringBuilder screen)
        {
            screen.AppendLine("dialog" + (TitleText != null ? ": " + TitleText : ""));
            if (ContentView != null)
                Device.Current.DescribeView(ContentView, screen, "  ");
        }

        internal virtual bool Press(string text) => false;
        internal virtual bool Check(string item) => false;
        internal virtual bool SetDate(DateTime date) => false;
    }

    public class AlertDialog : AlertDialogBase
    {
        protected internal AlertDialog(Android.Content.Context context) : base(context) { }

        public class Builder : AlertBuilder<Builder, AlertDialog>
        {
            public Builder(Android.Content.Context context) : base(context, new AlertDialog(context)) { }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Android.Content.Context context) : base(context) { }

        internal override void Describe(StringBuilder screen) => screen.AppendLine("progress: " + Message);
    }

    public class DatePickerDialog : AlertDialog
    {
        readonly Action<DateTime> onDateSet;
        DateTime date;

        public DatePickerDialog(Android.Content.Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            date = new DateTime(year, monthOfYear + 1, dayOfMonth);
            onDateSet = d => callBack(this, new DateSetEventArgs(d));
        }

        public DatePickerDialog(Android.Content.Context context, IOnDateSetListener listener, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            date = new DateTime(year, monthOfYear + 1, dayOfMonth);
            onDateSet = d => listener.OnDateSet(DatePicker, d.Year, d.Month - 1, d.Day);
        }

        public Android.Widget.DatePicker DatePicker { get; } = new Android.Widget.DatePicker(null);

        internal override void Describe(StringBuilder screen) => screen.AppendLine("date picker: " + date.ToString("yyyy-MM-dd") + " [OK] [Cancel]");

        internal override bool SetDate(DateTime value)
        {
            date = value;
            Dismiss();
            onDateSet(value);
            return true;
        }

        internal override bool Press(string text)
        {
            if (text.Equals("OK", StringComparison.OrdinalIgnoreCase))
                return SetDate(date);
            Dismiss();
            return text.Equals("Cancel", StringComparison.OrdinalIgnoreCase);
        }

        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(DateTime date) { Date = date; }
            public DateTime Date { get; }
        }

        public interface IOnDateSetListener : Android.Runtime.IJavaObject
        {
            void OnDateSet(Android.Widget.DatePicker view, int year, int month, int dayOfMonth);
        }
    }

    public class Service : ContextWrapper
    {
        public Service() { }
    }

    public class NotificationChannel : Java.Lang.Object
    {
        /// <summary>
        /// The importance argument is dropped in this stub. Android keeps it on the channel, where
        /// it governs how intrusive the channel's notifications are.
        /// </summary>
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; }
        public string Id { get; }
        public string Name { get; }
        public string Description { get; set; }
    }

    public class NotificationManager : Java.Lang.Object
    {
        /// <summary>
        /// Only records the channel in this stub. Android registers it with the system so
        /// notifications can be posted to it.
        /// </summary>
        public void CreateNotificationChannel(NotificationChannel channel) =>
            Device.Current.Record("notification channel: " + channel.Id + " (" + channel.Name + ")");
    }
}

namespace StandIn
{
    // The content and buttons shared by Android.App.AlertDialog and Android.Support.V7.App.AlertDialog.
    public class AlertDialogBase : Android.App.Dialog
    {
        internal string Message;
        internal readonly List<(int Which, string Text, Action<int> OnClick)> Buttons = new List<(int, string, Action<int>)>();
        internal string[] Items;
        internal bool[] CheckedItems;
        internal Action<int, bool> OnItemChecked;

        protected AlertDialogBase(Android.Content.Context context) : base(context) { }

        public void SetMessage(string message) => Message = message;

        internal override void Describe(StringBuilder screen)
        {
            screen.AppendLine("dialog: " + TitleText);
            if (Message != null)
                screen.AppendLine("  " + Message);
            for (int i = 0; Items != null && i < Items.Length; i++)
                screen.AppendLine("  [" + (CheckedItems != null && CheckedItems[i] ? "x" : " ") + "] " + Items[i]);
            if (ContentView != null)
                Device.Current.DescribeView(ContentView, screen, "  ");
            if (Buttons.Count > 0)
                screen.AppendLine("  " + string.Join(" ", Buttons.OrderBy(b => -b.Which).Select(b => "[" + b.Text + "]")));
        }

        internal override bool Press(string text)
        {
            var button = Buttons.FirstOrDefault(b => b.Text.Equals(text, StringComparison.OrdinalIgnoreCase));
            if (button.Text == null)
                return false;
            Dismiss();
            button.OnClick?.Invoke(button.Which);
            return true;
        }

        internal override bool Check(string item)
        {
            int index = Array.FindIndex(Items ?? new string[0], i => i.Equals(item, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
                return false;
            CheckedItems[index] = !CheckedItems[index];
            OnItemChecked?.Invoke(index, CheckedItems[index]);
            return true;
        }
    }

    public abstract class AlertBuilder<TBuilder, TDialog> : Java.Lang.Object
        where TBuilder : AlertBuilder<TBuilder, TDialog> where TDialog : AlertDialogBase
    {
        readonly Android.Content.Context context;
        readonly TDialog dialog;

        protected AlertBuilder(Android.Content.Context context, TDialog dialog)
        {
            this.context = context;
            this.dialog = dialog;
        }

        TBuilder Set(Action action)
        {
            action();
            return (TBuilder)this;
        }

        public TBuilder SetTitle(string title) => Set(() => dialog.SetTitle(title));
        public TBuilder SetTitle(int titleId) => SetTitle(context.GetString(titleId));
        public TBuilder SetMessage(string message) => Set(() => dialog.SetMessage(message));
        public TBuilder SetMessage(int messageId) => SetMessage(context.GetString(messageId));
        /// <summary>
        /// Ignores iconId in this stub. Android shows that icon in the dialog's title area.
        /// </summary>
        public TBuilder SetIcon(int iconId) => (TBuilder)this;
        public TBuilder SetCancelable(bool cancelable) => Set(() => dialog.SetCancelable(cancelable));

        TBuilder Button(int which, string text, Action<int> onClick) => Set(() =>
        {
            dialog.Buttons.RemoveAll(b => b.Which == which);
            dialog.Buttons.Add((which, text, onClick));
        });

        public TBuilder SetPositiveButton(string text, EventHandler<Android.Content.DialogClickEventArgs> handler) =>
            Button((int)Android.Content.DialogButtonType.Positive, text, w => handler?.Invoke(dialog, new Android.Content.DialogClickEventArgs(w)));
        public TBuilder SetNegativeButton(string text, EventHandler<Android.Content.DialogClickEventArgs> handler) =>
            Button((int)Android.Content.DialogButtonType.Negative, text, w => handler?.Invoke(dialog, new Android.Content.DialogClickEventArgs(w)));
        public TBuilder SetPositiveButton(string text, Android.Content.IDialogInterfaceOnClickListener listener) =>
            Button((int)Android.Content.DialogButtonType.Positive, text, w => listener?.OnClick(dialog, w));
        public TBuilder SetNegativeButton(string text, Android.Content.IDialogInterfaceOnClickListener listener) =>
            Button((int)Android.Content.DialogButtonType.Negative, text, w => listener?.OnClick(dialog, w));

        public TBuilder SetMultiChoiceItems(string[] items, bool[] checkedItems, Android.Content.IDialogInterfaceOnMultiChoiceClickListener listener) => Set(() =>
        {
            dialog.Items = items;
            dialog.CheckedItems = checkedItems ?? new bool[items.Length];
            dialog.OnItemChecked = (w, c) => listener?.OnClick(dialog, w, c);
        });

        public TDialog Create() => dialog;

        public TDialog Show()
        {
            dialog.Show();
            return dialog;
        }
    }
}
