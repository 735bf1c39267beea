// Stand-in for Mono.Android's Android.Views, Android.Widget and Android.Webkit: a tree of plain views that the
// stand-in device inflates from the app's layouts, taps, types into and prints. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using StandIn;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum WindowManagerFlags { ForceNotFullscreen = 2048, Fullscreen = 1024, Secure = 8192 }

    public class Window : Java.Lang.Object
    {
        public WindowManagerFlags Flags { get; private set; }
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Flags = (Flags & ~mask) | (flags & mask);
    }

    public class View : Java.Lang.Object
    {
        internal ViewGroup ParentGroup;
        internal Color? Background;
        internal string OnClickMethod;

        public View(Context context) { Context = context; }

        public Context Context { get; internal set; }
        public int Id { get; set; } = -1;
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        public Java.Lang.Object Tag { get; set; }
        public event EventHandler Click;

        /// <summary>
        /// Android's PerformClick ignores Enabled and returns true only when a click listener ran;
        /// here a disabled view does nothing and returns false, and an enabled one returns true
        /// even with no handler.
        /// </summary>
        public virtual bool PerformClick()
        {
            if (!Enabled)
                return false;
            Click?.Invoke(this, EventArgs.Empty);
            if (OnClickMethod != null)
                Device.Current.InvokeExport(Context, OnClickMethod, this);
            return true;
        }

        public void SetBackgroundColor(Color color) => Background = color;

        public virtual View FindViewById(int id) => Id == id ? this : null;
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        internal virtual IEnumerable<View> Children => Enumerable.Empty<View>();
        internal virtual string Describe() => null;

        public interface IOnClickListener : Android.Runtime.IJavaObject
        {
            void OnClick(View v);
        }
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Views = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public int ChildCount => Views.Count;
        public void ScheduleLayoutAnimation() { }
        /// <summary>
        /// Throws for an index out of range, where Android's GetChildAt returns null.
        /// </summary>
        public View GetChildAt(int index) => Views[index];

        /// <summary>
        /// A child that already has a parent is moved here; Android throws IllegalStateException
        /// for it, so code that passes this may fail on a device.
        /// </summary>
        public virtual void AddView(View child)
        {
            child.ParentGroup?.RemoveView(child);
            child.ParentGroup = this;
            Views.Add(child);
        }

        public virtual void RemoveView(View view)
        {
            if (Views.Remove(view))
                view.ParentGroup = null;
        }

        public virtual void RemoveAllViews()
        {
            Views.ForEach(v => v.ParentGroup = null);
            Views.Clear();
        }

        public override View FindViewById(int id) => base.FindViewById(id) ?? Children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);

        internal override IEnumerable<View> Children => Views;

    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        LayoutInflater(Context context) { this.context = context; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Device.Current.App.Inflate(resource, context);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }
    }

    public interface IMenuItem : Android.Runtime.IJavaObject
    {
        int ItemId { get; }
        IMenuItem SetChecked(bool check);
    }

    public interface IMenu : Android.Runtime.IJavaObject { }
}

namespace Android.Widget
{
    using Android.Views;

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        readonly string text;
        Toast(string text) { this.text = text; }
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.GetString(resId));
        /// <summary>
        /// Only recorded by the device; nothing is shown, and the duration is ignored.
        /// </summary>
        public void Show() => Device.Current.Record("toast: " + text);
    }

    public class LinearLayout : ViewGroup { public LinearLayout(Context context) : base(context) { } }
    public class RelativeLayout : ViewGroup { public RelativeLayout(Context context) : base(context) { } }
    public class FrameLayout : ViewGroup { public FrameLayout(Context context) : base(context) { } }
    public class ScrollView : FrameLayout { public ScrollView(Context context) : base(context) { } }
    public class RadioGroup : LinearLayout { public RadioGroup(Context context) : base(context) { } }

    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context) { }

        public string Text
        {
            get => text;
            set
            {
                text = value ?? "";
                TextChanged?.Invoke(this, new Android.Text.TextChangedEventArgs(text));
            }
        }

        public Java.Lang.ICharSequence TextFormatted
        {
            get => new Java.Lang.String(text);
            set => Text = value?.ToString();
        }

        public string Hint { get; set; }
        public PaintFlags PaintFlags { get; set; }
        public Android.Text.InputTypes InputType { get; set; }
        public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;

        public void SetText(Java.Lang.ICharSequence text, BufferType type) => TextFormatted = text;

        internal override string Describe() =>
            "\"" + Text + "\"" + (Text == "" && Hint != null ? " hint \"" + Hint + "\"" : "")
            + (InputType.HasFlag(Android.Text.InputTypes.TextVariationPassword) ? " (password)" : "");

        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }
    }

    public class EditText : TextView { public EditText(Context context) : base(context) { } }

    public class Button : TextView { public Button(Context context) : base(context) { } }

    public class CompoundButton : Button
    {
        public CompoundButton(Context context) : base(context) { }
        public bool Checked { get; set; }

        /// <summary>
        /// Android's CompoundButton toggles on PerformClick even when disabled; here a disabled
        /// button keeps its state.
        /// </summary>
        public override bool PerformClick()
        {
            if (Enabled)
                Toggle();
            return base.PerformClick();
        }

        protected virtual void Toggle() => Checked = !Checked;

        internal override string Describe() => "[" + (Checked ? "x" : " ") + "] " + base.Describe();
    }

    public class CheckBox : CompoundButton { public CheckBox(Context context) : base(context) { } }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }

        protected override void Toggle()
        {
            if (ParentGroup is RadioGroup group)
                group.Views.OfType<RadioButton>().ToList().ForEach(r => r.Checked = false);
            Checked = true;
        }
    }

    public class ImageView : View
    {
        internal string Source;

        public ImageView(Context context) : base(context) { }

        public void SetImageResource(int resId) => Source = "drawable/" + Device.Current.App.ResourceName("Drawable", resId);
        public void SetImageBitmap(Bitmap bm) => Source = bm == null ? null : "bitmap " + bm.Width + "x" + bm.Height;

        internal override string Describe() => Source == null ? "(no image)" : "image " + Source;
    }

    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context) { }
    }

    public interface IAdapter : Android.Runtime.IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter { }

    public interface ISpinnerAdapter : IAdapter { }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal event Action Changed;
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => new Java.Lang.Object { Value = this[position] };
    }

    public class ArrayAdapter<T> : BaseAdapter<T>
    {
        readonly Context context;
        readonly List<T> objects;

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
        {
            this.context = context;
            this.objects = objects.ToList();
        }

        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : this(context, textViewResourceId, (IList<T>)objects) { }

        public override int Count => objects.Count;
        public override T this[int position] => objects[position];
        public new T GetItem(int position) => objects[position];
        public override long GetItemId(int position) => position;
        public void SetDropDownViewResource(int resource) { }

        /// <summary>
        /// The layout resource given to the constructor and convertView are ignored: each call
        /// builds a new bare TextView with id Text1, where Android inflates the resource and reuses
        /// convertView.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent) =>
            new TextView(context) { Id = Android.Resource.Id.Text1, Text = Convert.ToString(objects[position]) };
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public event EventHandler<ItemClickEventArgs> ItemClick;

        internal abstract IAdapter RawAdapter { get; }

        public Java.Lang.Object GetItemAtPosition(int position) => RawAdapter?.GetItem(position);

        /// <summary>
        /// The view is null and the id is the position, while Android passes the selected view and
        /// the adapter's GetItemId.
        /// </summary>
        internal void RaiseItemSelected(int position) => ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, position, position));

        /// <summary>
        /// The id is the position here, not the adapter's GetItemId as on Android.
        /// </summary>
        internal void RaiseItemClick(int position) =>
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, position < Views.Count ? Views[position] : null, position, position));

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    // As on Android, setting an adapter selects position 0 and reports it once, posted to the UI thread; selections
    // made before the report runs (as before the next layout) give one report of the last one.
    public class Spinner : AdapterView
    {
        ISpinnerAdapter adapter;
        int reported = -1;
        bool pending;

        public Spinner(Context context) : base(context) { }

        public ISpinnerAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                reported = -1;
                SelectedItemPosition = value != null && value.Count > 0 ? 0 : -1;
                if (SelectedItemPosition == 0)
                    Report();
            }
        }

        void Report()
        {
            if (pending)
                return;
            pending = true;
            Device.Current.Post(() =>
            {
                pending = false;
                if (SelectedItemPosition >= 0 && SelectedItemPosition != reported)
                    RaiseItemSelected(reported = SelectedItemPosition);
            });
        }

        internal override IAdapter RawAdapter => adapter;
        public int SelectedItemPosition { get; private set; } = -1;
        public Java.Lang.Object SelectedItem => SelectedItemPosition < 0 ? null : adapter.GetItem(SelectedItemPosition);

        public void SetSelection(int position)
        {
            if (adapter == null || position < 0 || position >= adapter.Count || position == SelectedItemPosition)
                return;
            SelectedItemPosition = position;
            Report();
        }

        internal void Select(int position)
        {
            if (adapter == null || position < 0 || position >= adapter.Count)
                throw new ArgumentOutOfRangeException(nameof(position), "no item " + position);
            SelectedItemPosition = reported = position;
            RaiseItemSelected(position);
        }

        internal override string Describe() => SelectedItem == null ? "(empty)" : "\"" + SelectedItem + "\" (" + adapter.Count + " items)";
    }

    public class ListView : AdapterView
    {
        IListAdapter adapter;

        public ListView(Context context) : base(context) { }

        public IListAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter is BaseAdapter old)
                    old.Changed -= Populate;
                adapter = value;
                if (adapter is BaseAdapter b)
                    b.Changed += Populate;
                Populate();
            }
        }

        internal override IAdapter RawAdapter => adapter;

        /// <summary>
        /// Builds a view for every row and passes no convertView, where Android's ListView creates
        /// only the visible rows and recycles them.
        /// </summary>
        void Populate()
        {
            RemoveAllViews();
            for (int i = 0; adapter != null && i < adapter.Count; i++)
                AddView(adapter.GetView(i, null, this));
        }

        internal override string Describe() => (adapter?.Count ?? 0) + " rows";
    }

    public class SearchView : LinearLayout
    {
        public SearchView(Context context) : base(context) { }

        public string Query { get; private set; } = "";
        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;

        public void SetQuery(string query, bool submit)
        {
            Query = query ?? "";
            if (submit)
                QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs(Query));
        }

        internal override string Describe() => "\"" + Query + "\"";

        public class QueryTextSubmitEventArgs : EventArgs
        {
            public QueryTextSubmitEventArgs(string query) { Query = query; }
            public string Query { get; }
            public bool Handled { get; set; }
        }
    }
}

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        /// <summary>
        /// Stored only: no script runs, since a loaded page is shown as text.
        /// </summary>
        public bool JavaScriptEnabled { get; set; }
    }

    // Loads a page through the device's network; the screen shows the page's text.
    public class WebView : Android.Views.View
    {
        public WebView(Context context) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        internal string PageText;

        public void LoadUrl(string url)
        {
            Url = url;
            PageText = "(loading)";
            Device.Current.Background(() => DeviceNetwork.Fetch(url), response =>
            {
                if (Url == url)
                    PageText = response.Status == 200 ? Device.HtmlToText(response.Text) : "Webpage not available (" + response.Status + ")";
            });
        }

        internal override string Describe() => Url == null ? "(blank)" : Url + "\n" + PageText;
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
        }
    }

    // The framework's own resources that the app names.
    public static class Resource
    {
        public static class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
        }

        public static class Id
        {
            public const int Text1 = 16908308;
        }
    }
}
