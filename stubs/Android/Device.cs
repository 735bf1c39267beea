// The stand-in device: runs the app's assembly in this process as a phone would run the APK. One UI thread
// with a SynchronizationContext, a back stack of activities, dialogs, preferences, permissions, a network
// switch, other installed apps (browser, dialer, share sheet, Play Store, YouTube, file chooser), push and
// location. It takes text commands and prints the screen; tests drive the same API in-process.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace StandIn
{
    public sealed class Device : IDisposable
    {
        public static Device Current { get; private set; }

        internal readonly AppPackage App;
        internal readonly Android.Content.Res.Resources Resources = new Android.Content.Res.Resources();
        internal Android.Content.PM.PackageManager PackageManager => App.Manifest;
        internal readonly Com.OneSignal.OneSignal OneSignal = new Com.OneSignal.OneSignal();
        internal Application Application;
        internal readonly List<string> Logcat = new List<string>();

        readonly UiLoop ui;
        readonly List<Activity> stack = new List<Activity>();
        readonly List<Dialog> dialogs = new List<Dialog>();
        readonly List<Dialog> shownSinceScreen = new List<Dialog>();
        readonly List<string> log = new List<string>();
        int logShown;
        /// <summary>
        /// Preferences live only in memory for this Device in the stub, while Android stores them
        /// in a file that survives a restart of the app's process.
        /// </summary>
        readonly Dictionary<string, SharedPreferences> preferences = new Dictionary<string, SharedPreferences>();
        /// <summary>
        /// Every permission starts ungranted here, including normal ones that Android grants at
        /// install. Only Grant or answering a request with grant adds one.
        /// </summary>
        readonly HashSet<string> granted = new HashSet<string>();
        readonly HashSet<string> apps = new HashSet<string> { "browser", "chrome", "dialer", "share", "market", "youtube", "files" };
        (Activity Activity, int RequestCode)? chooser;
        (Activity Activity, string[] Permissions, int RequestCode)? permissionRequest;
        Com.OneSignal.Abstractions.OSNotification lastPush;
        int background;

        public Device(Assembly app)
        {
            App = new AppPackage(app);
            PlayerId = Guid.NewGuid().ToString();
            Current = this;
            ui = new UiLoop(this);
        }

        public string PlayerId { get; }
        public bool Network { get; set; } = true;
        public (double Latitude, double Longitude)? Location { get; set; }
        public Exception Crash { get; private set; }
        public IReadOnlyList<string> Log { get { lock (log) return log.ToList(); } }
        public Activity Activity => Invoke(() => stack.LastOrDefault());
        public IReadOnlyList<Dialog> Dialogs => Invoke(VisibleDialogs);

        // Creates the [Application] class and starts the MainLauncher activity, as tapping the icon does.
        public string Launch()
        {
            Invoke(() =>
            {
                if (Application == null)
                {
                    var type = App.Types.FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null) ?? typeof(Application);
                    Application = (Application)Activator.CreateInstance(type, IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer);
                    Application.OnCreate();
                }
                var launcher = App.Types.Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
                StartActivity(null, new Intent(Intent.ActionMain) { Component = launcher }, -1);
            });
            return Screen();
        }

        public void Dispose()
        {
            ui.Stop();
            if (Current == this)
                Current = null;
        }

        // Runs one command, waits until the app is idle and returns the screen.
        public string Run(string command)
        {
            var words = command.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return Screen();
            string arg(int i) => words.Length > i ? words[i] : throw new ArgumentException("usage: " + Usage);
            string rest() => command.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries).ElementAtOrDefault(1) ?? "";
            string error = null;
            Invoke(() =>
            {
                try
                {
                    switch (words[0])
                    {
                        case "type": Type(arg(1), words.Length > 2 ? words[2] : ""); break;
                        case "tap": Tap(arg(1), words.Length > 2 ? int.Parse(words[2]) : -1); break;
                        case "select": Target<Spinner>(arg(1), -1).Select(int.Parse(arg(2))); break;
                        case "menu": Menu(arg(1)); break;
                        case "button": TopDialog().Press(rest()).OrFail("no button " + rest()); break;
                        case "check": TopDialog().Check(rest()).OrFail("no item " + rest()); break;
                        case "date": TopDialog().SetDate(DateTime.ParseExact(arg(1), "yyyy-MM-dd", null)).OrFail("no date picker"); break;
                        case "back": Back(); break;
                        case "push": Push(rest()); break;
                        case "open-push": OpenPush(); break;
                        case "pick": Pick(rest()); break;
                        case "network": Network = arg(1) == "on"; break;
                        case "grant": AnswerPermissions(true); break;
                        case "deny": AnswerPermissions(false); break;
                        case "location": Location = (double.Parse(arg(1)), double.Parse(arg(2))); break;
                        case "start": Start(rest()); break;
                        case "relaunch": CloseAll(); break;
                        default: throw new ArgumentException("unknown command; " + Usage);
                    }
                }
                catch (Exception e) when (e is ArgumentException || e is InvalidOperationException || e is FormatException)
                {
                    error = e.Message;
                }
            });
            if (words[0] == "relaunch" && error == null)
                return Launch();
            return (error != null ? "error: " + error + "\n" : "") + Screen();
        }

        public const string Usage = "type <id> <text> | tap <id> [row] | select <id> <position> | menu <itemId> | button <text> | check <item> | date <yyyy-MM-dd> | back | push <key=value ...> | open-push | pick <file> | network on|off | grant | deny | location <lat> <lon> | start <Activity> [key=value ...] | relaunch | quit";

        public ISharedPreferences Preferences(string name)
        {
            lock (preferences)
            {
                if (!preferences.TryGetValue(name, out var p))
                    preferences[name] = p = new SharedPreferences();
                return p;
            }
        }

        public void RemoveApp(string app) => apps.Remove(app);

        public T View<T>(string id, int nth = 0) where T : View => Invoke(() => Target<T>(id, nth));

        // The screen: the top activity and its title, its visible views, open dialogs, and what happened since the last screen.
        public string Screen()
        {
            WaitIdle();
            return Invoke(() =>
            {
                var screen = new StringBuilder();
                if (Crash != null)
                    screen.AppendLine("CRASH: " + Crash.GetType().Name + ": " + Crash.Message);
                var top = stack.LastOrDefault();
                if (top == null)
                    screen.AppendLine("screen: (app closed)");
                else
                {
                    screen.AppendLine("screen: " + top.GetType().Name + " \"" + top.Title + "\"");
                    if (top.Content != null)
                        DescribeView(top.Content, screen, "  ");
                }
                var visible = VisibleDialogs();
                visible.ForEach(d => d.Describe(screen));
                if (permissionRequest is var (_, permissions, _))
                    screen.AppendLine("permission dialog: allow " + string.Join(", ", permissions.Select(p => p.Replace("android.permission.", ""))) + "? [grant] [deny]");
                foreach (var closed in shownSinceScreen.Where(d => !visible.Contains(d)))
                {
                    var text = new StringBuilder();
                    closed.Describe(text);
                    screen.AppendLine("shown and closed: " + string.Join(" / ", text.ToString().Split('\n').Select(l => l.Trim()).Where(l => l != "")));
                }
                shownSinceScreen.Clear();
                shownSinceScreen.AddRange(visible);
                lock (log)
                {
                    foreach (var line in log.Skip(logShown))
                        screen.AppendLine("> " + line);
                    logShown = log.Count;
                }
                return screen.ToString();
            });
        }

        internal void DescribeView(View view, StringBuilder screen, string indent)
        {
            if (view.Visibility != ViewStates.Visible)
                return;
            string name = App.IdName(view.Id);
            string state = view.Describe();
            if (name != null || state != null)
            {
                var line = indent + (name ?? "-") + " " + view.GetType().Name
                    + (state != null ? " " + state.Replace("\n", "\n" + indent + "    ") : "")
                    + (view.Background is Android.Graphics.Color c ? " (" + c.Name + ")" : "")
                    + (view.Enabled ? "" : " (disabled)");
                screen.AppendLine(line);
                indent += "  ";
            }
            foreach (var child in view.Children.ToList())
                DescribeView(child, screen, indent);
        }

        List<Dialog> VisibleDialogs()
        {
            var top = stack.LastOrDefault();
            return dialogs.Where(d => OwnerOf(d) == top || OwnerOf(d) == null).ToList();
        }

        Activity OwnerOf(Dialog dialog) => dialog.Context as Activity;

        Dialog TopDialog() => VisibleDialogs().LastOrDefault() ?? throw new InvalidOperationException("no dialog is open");

        // --- commands ---

        T Target<T>(string id, int nth) where T : View
        {
            if (permissionRequest != null)
                throw new InvalidOperationException("a permission dialog is open: grant or deny");
            int value = App.IdValue(id);
            var dialog = VisibleDialogs().LastOrDefault();
            var roots = dialog != null ? new[] { dialog.ContentView ?? throw new InvalidOperationException("a dialog is open: answer it first") }
                : new[] { stack.LastOrDefault()?.Content ?? new View(null) };
            var found = roots.SelectMany(r => Visible(r)).Where(v => v.Id == value).ToList();
            var view = found.ElementAtOrDefault(Math.Max(nth, 0)) ?? throw new InvalidOperationException("no visible view " + id + (nth > 0 ? " #" + nth : ""));
            return view as T ?? throw new InvalidOperationException(id + " is a " + view.GetType().Name + ", not a " + typeof(T).Name);
        }

        static IEnumerable<View> Visible(View view) =>
            view.Visibility != ViewStates.Visible ? Enumerable.Empty<View>() : new[] { view }.Concat(view.Children.SelectMany(Visible));

        void Type(string id, string text)
        {
            var view = Target<View>(id, -1);
            if (view is SearchView search)
                search.SetQuery(text, false);
            else if (view is EditText edit && edit.Enabled)
                edit.Text = text;
            else
                throw new InvalidOperationException(id + " does not take text");
        }

        void Tap(string id, int row)
        {
            var view = Target<View>(id, row < 0 ? 0 : -1);
            if (row >= 0 && view is ListView list)
                list.RaiseItemClick(row < list.ChildCount ? row : throw new InvalidOperationException("no row " + row));
            else if (row >= 0 && view is Android.Support.V7.Widget.RecyclerView recycler)
                (row < recycler.ChildCount ? recycler.GetChildAt(row) : throw new InvalidOperationException("no row " + row)).PerformClick();
            else if (row >= 0)
                Target<View>(id, row).PerformClick().OrFail(id + " is disabled");
            else if (view is SearchView search)
                search.SetQuery(search.Query, true);
            else
                view.PerformClick().OrFail(id + " is disabled");
        }

        void Menu(string itemId)
        {
            if (VisibleDialogs().Any() || permissionRequest != null)
                throw new InvalidOperationException("a dialog is open: answer it first");
            var navigation = Visible(stack.LastOrDefault()?.Content ?? new View(null)).OfType<Android.Support.Design.Widget.NavigationView>().FirstOrDefault()
                ?? throw new InvalidOperationException("no navigation drawer on this screen");
            navigation.Select(App.IdValue(itemId)).OrFail("no menu item " + itemId);
        }

        void Back()
        {
            if (permissionRequest != null)
            {
                AnswerPermissions(false);
                return;
            }
            var dialog = VisibleDialogs().LastOrDefault();
            if (dialog != null && dialog.IsCancelable)
                dialog.Cancel();
            else if (dialog == null)
                stack.LastOrDefault()?.OnBackPressed();
        }

        void Start(string spec)
        {
            var parts = spec.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var type = App.Types.FirstOrDefault(t => t.Name == parts.FirstOrDefault() && typeof(Activity).IsAssignableFrom(t))
                ?? throw new ArgumentException("no activity " + parts.FirstOrDefault());
            var intent = new Intent(Application, type).AddFlags(ActivityFlags.NewTask);
            foreach (var pair in parts.Skip(1).Select(p => p.Split('=', 2)))
            {
                if (int.TryParse(pair[1], out int i))
                    intent.PutExtra(pair[0], i);
                else
                    intent.PutExtra(pair[0], pair[1]);
            }
            StartActivity(Application, intent, -1);
        }

        // A push reaches the app's NotificationExtenderService, then OneSignal's received handler.
        void Push(string spec)
        {
            var data = spec.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2))
                .ToDictionary(p => p[0], p => (object)(p.Length > 1 ? p[1] : ""));
            var payload = new Com.OneSignal.Abstractions.OSNotificationPayload
            {
                title = data.TryGetValue("title", out var t) ? (string)t : "India Potato",
                body = data.TryGetValue("body", out var b) ? (string)b : "New rates are available",
                additionalData = data
            };
            lastPush = new Com.OneSignal.Abstractions.OSNotification { payload = payload };
            Record("push received: " + payload.body + " " + string.Join(" ", data.Select(d => d.Key + "=" + d.Value)));
            var service = App.Types.FirstOrDefault(s => s.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains("com.onesignal.NotificationExtender")));
            if (service != null)
            {
                var extender = (Com.OneSignal.Android.NotificationExtenderService)Activator.CreateInstance(service);
                extender.Received = new Com.OneSignal.Android.OSNotificationReceivedResult { Payload = payload };
                extender.Handle(new Intent("com.onesignal.NotificationExtender"));
            }
            OneSignal.Received?.Invoke(lastPush);
        }

        void OpenPush()
        {
            if (lastPush == null)
                throw new InvalidOperationException("no push to open");
            Record("push opened: " + lastPush.payload.body);
            OneSignal.Opened?.Invoke(new Com.OneSignal.Abstractions.OSNotificationOpenedResult
            {
                notification = lastPush,
                action = new Com.OneSignal.Abstractions.OSNotificationAction { actionID = "__DEFAULT__" }
            });
        }

        void Pick(string file)
        {
            var request = chooser ?? throw new InvalidOperationException("no file chooser is open");
            if (!System.IO.File.Exists(file))
                throw new ArgumentException("no file " + file);
            chooser = null;
            Record("file chosen: " + file);
            request.Activity.PerformActivityResult(request.RequestCode, Result.Ok, new Intent { Data = Android.Net.Uri.FromFile(new Java.IO.File(file)) });
        }

        // --- what the platform asks of the device ---

        internal void Record(string line)
        {
            lock (log)
                log.Add(line);
        }

        internal void Post(Action action) => ui.Post(action);

        internal void Background<T>(Func<T> work, Action<T> then)
        {
            Interlocked.Increment(ref background);
            // A thread of its own, as the phone's loader threads are: a blocking fetch never starves the in-process server.
            new Thread(() =>
            {
                try
                {
                    var result = work();
                    Post(() => then(result));
                }
                finally
                {
                    Interlocked.Decrement(ref background);
                }
            }) { IsBackground = true }.Start();
        }

        internal void StartActivity(Context from, Intent intent, int requestCode)
        {
            if (intent.Action == Intent.ActionChooser && intent.Extra(Intent.ExtraIntent) is Intent target && target.Action == Intent.ActionGetContent)
            {
                InstalledApp("files", target);
                chooser = (from as Activity ?? stack.LastOrDefault(), requestCode);
                Record("file chooser: " + intent.GetStringExtra(Intent.ExtraTitle) + " (answer with pick <file>)");
                return;
            }
            if (intent.Component == null)
            {
                OtherApp(intent);
                return;
            }
            var type = intent.Component;
            if (!typeof(Activity).IsAssignableFrom(type) || type.GetCustomAttribute<ActivityAttribute>() == null)
                throw new ActivityNotFoundException("Unable to find explicit activity class " + type.FullName + "; have you declared this activity in your AndroidManifest.xml?");
            Post(() =>
            {
                if (intent.Flags.HasFlag(ActivityFlags.ClearTask))
                    stack.ToList().ForEach(Finish);
                var activity = (Activity)Activator.CreateInstance(type);
                activity.Intent = intent;
                activity.Title = type.GetCustomAttribute<ActivityAttribute>().Label ?? App.Manifest.Label;
                var below = stack.LastOrDefault();
                stack.Add(activity);
                // The activity below is stopped before the new one is created here. Android pauses
                // it first and stops it only after the new activity has resumed.
                below?.PerformStop();
                activity.PerformCreate();
                if (activity.IsFinishing)
                    return;
                Application?.Notify(c => c.OnActivityCreated(activity, null));
                activity.PerformStart();
                Application?.Notify(c => c.OnActivityStarted(activity));
                Application?.Notify(c => c.OnActivityResumed(activity));
                activity.OnCreateOptionsMenu(new Menu());
            });
        }

        void OtherApp(Intent intent)
        {
            string data = intent.Data?.ToString();
            string scheme = intent.Data?.Scheme;
            string extras = string.Join(" ", intent.AllExtras.Select(e => e.Key.Replace("android.intent.extra.", "") + "=" + e.Value));
            if (intent.Package == "com.google.android.youtube")
                InstalledApp("youtube", intent, "YouTube opens " + data);
            else if (scheme == "market")
                InstalledApp("market", intent, "Play Store opens " + data);
            else if (scheme == "tel")
                InstalledApp("dialer", intent, "dialer: " + data);
            else if (intent.Action == Intent.ActionSend)
                InstalledApp("share", intent, "share sheet: " + intent.Type + " " + extras);
            else if (scheme == "googlechrome")
                Browse(InstalledApp("chrome", intent, null), Regex.Match(data, "url=(.*)$").Groups[1].Value);
            else if (scheme == "http" || scheme == "https")
                Browse(InstalledApp("browser", intent, null), data);
            else
                throw new ActivityNotFoundException("No Activity found to handle Intent { act=" + intent.Action + " dat=" + data + " }");
        }

        string InstalledApp(string app, Intent intent, string line = null)
        {
            if (!apps.Contains(app))
                throw new ActivityNotFoundException("No Activity found to handle Intent { act=" + intent.Action + " dat=" + intent.Data + (intent.Package != null ? " pkg=" + intent.Package : "") + " }");
            if (line != null)
                Record(line);
            return app;
        }

        void Browse(string app, string url)
        {
            var page = DeviceNetwork.Fetch(url);
            Record(app + " opens " + url + (page.Status == 200 ? "\n    " + HtmlToText(page.Text).Replace("\n", "\n    ") : ""));
        }

        internal void Finish(Activity activity)
        {
            if (activity.IsFinishing)
                return;
            activity.IsFinishing = true;
            bool wasTop = stack.LastOrDefault() == activity;
            stack.Remove(activity);
            dialogs.RemoveAll(d => OwnerOf(d) == activity);
            activity.PerformStop();
            activity.PerformDestroy();
            if (wasTop && stack.LastOrDefault() is Activity revealed)
                Post(() =>
                {
                    if (stack.LastOrDefault() == revealed)
                        revealed.PerformStart();
                });
        }

        internal void FinishAffinity() => stack.ToList().ForEach(Finish);

        void CloseAll()
        {
            FinishAffinity();
            dialogs.Clear();
            chooser = null;
            permissionRequest = null;
        }

        internal void ShowDialog(Dialog dialog)
        {
            if (!dialogs.Contains(dialog))
                dialogs.Add(dialog);
            dialog.IsShowing = true;
            if (!shownSinceScreen.Contains(dialog))
                shownSinceScreen.Add(dialog);
        }

        internal void CloseDialog(Dialog dialog)
        {
            dialogs.Remove(dialog);
            dialog.IsShowing = false;
        }

        internal bool IsGranted(string permission) => granted.Contains(permission);

        public void Grant(params string[] permissions) => granted.UnionWith(permissions);

        internal void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            permissionRequest = (activity, permissions, requestCode);
        }

        void AnswerPermissions(bool allow)
        {
            var request = permissionRequest ?? throw new InvalidOperationException("no permission dialog is open");
            permissionRequest = null;
            if (allow)
                granted.UnionWith(request.Permissions);
            var results = request.Permissions.Select(p => allow ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied).ToArray();
            request.Activity.OnRequestPermissionsResult(request.RequestCode, request.Permissions, results);
        }

        internal Java.Lang.Object SystemService(string name, Context context)
        {
            switch (name)
            {
                case Context.ConnectivityService: return new Android.Net.ConnectivityManager();
                case Context.LayoutInflaterService: return LayoutInflater.From(context);
                case Context.NotificationService: return new NotificationManager();
                case Context.LocationService: return new Android.Locations.LocationManager();
                default: return null;
            }
        }

        internal void InvokeExport(Context context, string method, View view)
        {
            var target = context?.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == method && m.GetCustomAttribute<Java.Interop.ExportAttribute>() != null)
                ?? throw new InvalidOperationException("Could not find method " + method + " in a parent or ancestor Context for android:onClick");
            target.Invoke(context, new object[] { view });
        }

        /// <summary>
        /// A crash here empties the back stack and the dialogs but keeps this process and the UI
        /// loop running, whereas Android kills the app's process.
        /// </summary>
        internal void Crashed(Exception e)
        {
            Crash = e is TargetInvocationException t ? t.InnerException : e;
            Record("app crashed: " + Crash);
            stack.ToList().ForEach(a => { a.IsFinishing = true; stack.Remove(a); });
            dialogs.Clear();
        }

        // --- the UI thread ---

        T Invoke<T>(Func<T> func) => ui.Invoke(func);
        void Invoke(Action action) => ui.Invoke(() => { action(); return 0; });

        public void WaitIdle(int timeoutMilliseconds = 30000)
        {
            var deadline = DateTime.UtcNow.AddMilliseconds(timeoutMilliseconds);
            int quiet = 0;
            while (quiet < 3 && DateTime.UtcNow < deadline)
            {
                Thread.Sleep(15);
                quiet = ui.Idle && Volatile.Read(ref background) == 0 ? quiet + 1 : 0;
            }
        }

        public static string HtmlToText(string html)
        {
            if (html == null)
                return "";
            var text = Regex.Replace(html, "<(script|style)[^>]*>.*?</\\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<(br|/p|/tr|/h[1-6]|/div|/li|/title)[^>]*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "</t[dh]>", " | ", RegexOptions.IgnoreCase);
            text = System.Net.WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]+>", ""));
            var lines = text.Split('\n').Select(l => Regex.Replace(l, "[ \t\r]+", " ").Trim().TrimEnd('|').Trim()).Where(l => l != "");
            return string.Join("\n", lines);
        }

        sealed class UiLoop : SynchronizationContext
        {
            readonly Device device;
            readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
            readonly Thread thread;
            int operations;
            volatile bool busy, stopped;

            public UiLoop(Device device)
            {
                this.device = device;
                thread = new Thread(Loop) { IsBackground = true, Name = "UI thread" };
                thread.Start();
            }

            public bool Idle => queue.Count == 0 && !busy && Volatile.Read(ref operations) == 0;

            public override void Post(SendOrPostCallback d, object state) => Post(() => d(state));
            public void Post(Action action)
            {
                try { queue.Add(action); }
                catch (InvalidOperationException) { }
            }
            public override void Send(SendOrPostCallback d, object state) => Invoke(() => { d(state); return 0; });
            public override void OperationStarted() => Interlocked.Increment(ref operations);
            public override void OperationCompleted() => Interlocked.Decrement(ref operations);
            public override SynchronizationContext CreateCopy() => this;

            public T Invoke<T>(Func<T> func)
            {
                if (Thread.CurrentThread == thread)
                    return func();
                T result = default;
                Exception error = null;
                using var done = new ManualResetEventSlim();
                Post(() =>
                {
                    try { result = func(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
                if (error != null)
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
                return result;
            }

            void Loop()
            {
                SetSynchronizationContext(this);
                foreach (var action in queue.GetConsumingEnumerable())
                {
                    if (stopped)
                        continue;
                    busy = true;
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        device.Crashed(e);
                    }
                    finally
                    {
                        busy = false;
                    }
                }
            }

            public void Stop()
            {
                stopped = true;
                queue.CompleteAdding();
            }
        }
    }

    static class Checks
    {
        internal static void OrFail(this bool ok, string message)
        {
            if (!ok)
                throw new InvalidOperationException(message);
        }
    }

    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly Dictionary<string, object> edits = new Dictionary<string, object>();
        bool clear;

        /// <summary>
        /// A value stored under another type gives the default in this stub, whereas Android's
        /// getString and getInt throw ClassCastException.
        /// </summary>
        public string GetString(string key, string defValue) { lock (values) return values.TryGetValue(key, out var v) && v is string s ? s : defValue; }
        public int GetInt(string key, int defValue) { lock (values) return values.TryGetValue(key, out var v) && v is int i ? i : defValue; }
        /// <summary>
        /// Each Edit returns this same object, so pending changes are shared between editors.
        /// Android gives each edit() call a fresh editor.
        /// </summary>
        public ISharedPreferencesEditor Edit() => this;

        ISharedPreferencesEditor Put(string key, object value) { lock (values) edits[key] = value; return this; }
        public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
        public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
        public ISharedPreferencesEditor Clear() { lock (values) clear = true; return this; }

        public bool Commit()
        {
            lock (values)
            {
                if (clear)
                    values.Clear();
                foreach (var e in edits)
                    values[e.Key] = e.Value;
                edits.Clear();
                clear = false;
            }
            return true;
        }

        public override string ToString() { lock (values) return string.Join(", ", values.Select(v => v.Key + "=" + v.Value)); }
    }
}
