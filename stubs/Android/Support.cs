// Stand-in for the Android support libraries (Xamarin.Android.Support.*, Design): AppCompatActivity, the
// compat helpers, ViewPager, DrawerLayout, Toolbar, CardView, RecyclerView and NavigationView.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using StandIn;

namespace Android.Support.V4.App
{
    public static class ActivityCompat
    {
        public static void RequestPermissions(Android.App.Activity activity, string[] permissions, int requestCode) =>
            activity.RequestPermissions(permissions, requestCode);
    }

    public class Fragment : Java.Lang.Object { }

    public class FragmentManager : Java.Lang.Object { }

    public class FragmentActivity : Android.App.Activity { }

    public static class NotificationCompat
    {
        public interface IExtender : Android.Runtime.IJavaObject
        {
            Builder Extend(Builder builder);
        }

        public class Builder : Java.Lang.Object
        {
            internal readonly List<string> Settings = new List<string>();
            public Builder(Context context) { }
            public Builder SetDefaults(int defaults) { Settings.Add("defaults " + defaults); return this; }
            public Builder SetSound(Android.Net.Uri sound) { Settings.Add("sound " + sound); return this; }
            public Builder SetSmallIcon(int icon) { Settings.Add("icon " + Device.Current.App.ResourceName("Drawable", icon)); return this; }
        }
    }
}

namespace Android.Support.V4.Content { sealed class NamespaceMarker { } }

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        internal event Action Changed;
        public abstract int Count { get; }
        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => throw new NotSupportedException();
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) { }
        public void NotifyDataSetChanged() => Changed?.Invoke();
    }

    // Only the current page is instantiated, as the screen shows one page.
    public class ViewPager : ViewGroup
    {
        PagerAdapter adapter;
        Java.Lang.Object page;

        public ViewPager(Context context) : base(context) { }

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null)
                    adapter.Changed -= Populate;
                DestroyPage();
                adapter = value;
                CurrentItem = 0;
                if (adapter != null)
                    adapter.Changed += Populate;
                Populate();
            }
        }

        public int CurrentItem { get; private set; }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null || adapter.Count == 0)
                return;
            DestroyPage();
            CurrentItem = Math.Max(0, Math.Min(item, adapter.Count - 1));
            Populate();
        }

        void DestroyPage()
        {
            if (page != null)
                adapter.DestroyItem(this, CurrentItem, page);
            page = null;
            RemoveAllViews();
        }

        /// <summary>
        /// Unlike Android's ViewPager, which asks GetItemPosition on a data change and keeps pages
        /// that are still in place, any change here destroys the shown page and instantiates it
        /// again.
        /// </summary>
        void Populate()
        {
            if (page != null)
                DestroyPage();
            if (adapter != null && adapter.Count > 0)
                page = adapter.InstantiateItem(this, Math.Min(CurrentItem, adapter.Count - 1));
        }

        // A tap on the pager lands on the page it shows.
        public override bool PerformClick() => page is Android.Views.View view ? view.PerformClick() : base.PerformClick();

        internal override string Describe() => adapter == null ? "(no adapter)" : "page " + (CurrentItem + 1) + " of " + adapter.Count;
    }
}

namespace Android.Support.V4.Widget
{
    public class DrawerLayout : ViewGroup
    {
        IDrawerListener listener;
        public DrawerLayout(Context context) : base(context) { }
        public void SetDrawerListener(IDrawerListener listener) => this.listener = listener;
        /// <summary>
        /// Reports OnDrawerClosed at once, even with no drawer open; Android's DrawerLayout reports
        /// it only when an open drawer finishes closing.
        /// </summary>
        public void CloseDrawers() => listener?.OnDrawerClosed(this);

        public interface IDrawerListener : Android.Runtime.IJavaObject
        {
            void OnDrawerClosed(Android.Views.View drawerView);
            void OnDrawerOpened(Android.Views.View drawerView);
        }
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        /// <summary>
        /// Does nothing, while the support library makes the toolbar the activity's action bar.
        /// </summary>
        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar) { }
    }

    public class ActionBarDrawerToggle : Java.Lang.Object, Android.Support.V4.Widget.DrawerLayout.IDrawerListener
    {
        /// <summary>
        /// Every member is empty, so no drawer icon is drawn or synced as the support library's
        /// toggle does.
        /// </summary>
        public ActionBarDrawerToggle(Android.App.Activity activity, Android.Support.V4.Widget.DrawerLayout drawerLayout, Android.Support.V7.Widget.Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes) { }
        public void SyncState() { }
        public void OnDrawerClosed(Android.Views.View drawerView) { }
        public void OnDrawerOpened(Android.Views.View drawerView) { }
    }

    public class AlertDialog : AlertDialogBase
    {
        protected internal AlertDialog(Context context) : base(context) { }

        public class Builder : AlertBuilder<Builder, AlertDialog>
        {
            public Builder(Context context) : base(context, new AlertDialog(context)) { }
        }
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
    }

    public class CardView : FrameLayout
    {
        public CardView(Context context) : base(context) { }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0, Vertical = 1;
        public LinearLayoutManager(Context context) { }
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { }
    }

    // Every item gets a holder, created and bound, so all rows are in the tree and can be tapped.
    public class RecyclerView : ViewGroup
    {
        Adapter adapter;

        public RecyclerView(Context context) : base(context) { }

        /// <summary>
        /// Ignored: rows appear even with no layout manager, where a real RecyclerView shows none.
        /// </summary>
        public void SetLayoutManager(LayoutManager layout) { }

        public Adapter GetAdapter() => adapter;

        public void SetAdapter(Adapter newAdapter)
        {
            if (adapter != null)
                adapter.Changed -= Populate;
            adapter = newAdapter;
            if (adapter != null)
                adapter.Changed += Populate;
            Populate();
        }

        void Populate()
        {
            RemoveAllViews();
            for (int position = 0; adapter != null && position < adapter.ItemCount; position++)
            {
                var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(position));
                holder.Position = position;
                adapter.OnBindViewHolder(holder, position);
                AddView(holder.ItemView);
            }
        }

        internal override string Describe() => ChildCount + " rows";

        public abstract class LayoutManager : Java.Lang.Object { }

        public abstract class Adapter : Java.Lang.Object
        {
            internal event Action Changed;
            public bool HasStableIds { get; set; }
            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual int GetItemViewType(int position) => 0;
            public virtual long GetItemId(int position) => -1;
            public void NotifyDataSetChanged() => Changed?.Invoke();
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(Android.Views.View itemView) { ItemView = itemView; }
            public Android.Views.View ItemView { get; }
            public int Position { get; internal set; } = -1;
        }
    }
}

namespace Android.Support.Design.Widget
{
    public class NavigationView : FrameLayout
    {
        readonly List<Android.Views.View> headers = new List<Android.Views.View>();
        internal readonly StandIn.Menu Menu = new StandIn.Menu();

        public NavigationView(Context context) : base(context) { }

        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        /// <summary>
        /// Throws for an index out of range; Android returns null for it.
        /// </summary>
        public Android.Views.View GetHeaderView(int index) => headers[index];

        internal void AddHeaderView(Android.Views.View view)
        {
            headers.Add(view);
            AddView(view);
        }

        public void InflateMenu(int resId) => Menu.Items.AddRange(Device.Current.App.InflateMenu(resId));

        internal bool Select(int itemId)
        {
            var item = Menu.FindItem(itemId);
            if (item == null)
                return false;
            NavigationItemSelected?.Invoke(this, new NavigationItemSelectedEventArgs(true, item));
            return true;
        }

        internal override string Describe() => "menu: " + string.Join(", ", Menu.Items.Select(i => i.Title));

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(bool handled, IMenuItem menuItem) { Handled = handled; MenuItem = menuItem; }
            public bool Handled { get; set; }
            public IMenuItem MenuItem { get; }
        }
    }
}

namespace StandIn
{
    public class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();
        internal MenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);
    }

    public class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal MenuItem(int id, string title) { ItemId = id; Title = title; }
        public int ItemId { get; }
        internal string Title { get; }
        /// <summary>
        /// The checked state is not kept, unlike Android's SetChecked.
        /// </summary>
        public IMenuItem SetChecked(bool check) => this;
    }
}
