/*
 * Feeds a list of NotificationModel items to a ListView, each shown in the platform's
 * single-TextView list row with the title and body together. Views are recycled through
 * convertView, and a new one is inflated only when none is offered.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using NavigationDrawerLayout.Model;

namespace NavigationDrawerLayout.Adapter
{
    public class NotificationAdapter : BaseAdapter<NotificationModel>
    {
        Context context;
        List<NotificationModel> items;
        public NotificationAdapter(Context context, List<NotificationModel> items)
        {
            this.context = context;
            this.items = items;
        }

        public override NotificationModel this[int position]
        {
            get { return items[position]; }
        }

        public override long GetItemId(int position)
        {
            // The position doubles as the item ID; nothing in the model is used for it.
            return position;
        }
        public override int Count
        {
            get { return items.Count; }
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];

            View view = convertView;
            if (view == null)
            {
                var inflater = context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>();
                // Inflated with no parent; simple_list_item_1 holds one TextView with the ID
                // Text1.
                view = inflater.Inflate(Android.Resource.Layout.SimpleListItem1, null);
            }

            // The row text is the title, a newline and the body, e.g. "Offer\nNew rates".
            view.FindViewById<TextView>(Android.Resource.Id.Text1).Text = item.Title + "\n" + item.Body;

            return view;
        }
    }
}
