/*
 * Feeds SubscriptionMaster items to a list view, showing each category name and amount with a
 * checkbox bound to IsSelected. Ticking or unticking a box adds or subtracts that item's Amount to
 * the number shown in the TextView passed in, keeps a matching count of ticked rows in RowCount,
 * and writes the new state back to the item in the list, so a later GetView shows the box as the
 * user left it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using NavigationDrawerLayout.Model;

namespace NavigationDrawerLayout.Adapter
{
    public class SubscriptionListAdapter : BaseAdapter<SubscriptionMaster>
    {

        Context context;
        List<SubscriptionMaster> items;
        TextView _tvIDs;
        String RowCount;
        public SubscriptionListAdapter(Context context, List<SubscriptionMaster> items, TextView tvIDs, String _RowCount)
        {
            this.context = context;
            this.items = items;
            _tvIDs = tvIDs;
            RowCount = _RowCount;
        }

        /// <summary>
        /// Returns the position, not the item; the indexer below gives the SubscriptionMaster.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }
        public override SubscriptionMaster this[int position]
        {
            get { return items[position]; }
        }

        public override long GetItemId(int position)
        {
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
            SubscriptionListAdapterViewHolder holder = null;

            if (view != null)
                holder = view.Tag as SubscriptionListAdapterViewHolder;

            if (holder == null)
            {
                holder = new SubscriptionListAdapterViewHolder();
                var inflater = context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>();
                view = inflater.Inflate(Resource.Layout.SubscriptionListItemMasterRow, null);


            }


            view.FindViewById<TextView>(Resource.Id.txt_SubscriptionCategoryName).Text = item.SubscriptionCategoryName;
            view.FindViewById<TextView>(Resource.Id.txt_Amount).Text = item.Amount.ToString();


            var chk = view.FindViewById<CheckBox>(Resource.Id.checkbox1);
            // The box shows the stored IsSelected value, which the click handler below keeps in
            // step.
            chk.Checked = item.IsSelected;

            chk.Click += async delegate (object sender, EventArgs e)
            {
                if (chk.Checked)
                {
                    // The running total is kept only as text: empty counts as 0, and text that is
                    // not a number makes Convert.ToDecimal throw. For example a total of 150 and
                    // an Amount of 50 give 200 when ticked, and unticking gives 150 again.
                    _tvIDs.Text = (((string.IsNullOrEmpty(_tvIDs.Text) ? 0 : Convert.ToDecimal(_tvIDs.Text)) + item.Amount))+"";
                    // RowCount is text as well; empty means 0, so the first tick gives 1.
                    RowCount = (((string.IsNullOrEmpty(RowCount) ? 0 : Convert.ToInt32(RowCount)) + 1) )+"";

                    // Picks the first entry with the same category id, so with duplicate ids only
                    // that entry's flag changes, and First throws if none matches.
                    items.Where(r => r.SubscriptionCategoryId == item.SubscriptionCategoryId).First().IsSelected = true;
                }
                else
                {
                    _tvIDs.Text = ((string.IsNullOrEmpty(_tvIDs.Text) ? 0 : Convert.ToDecimal(_tvIDs.Text)) - item.Amount)+"";
                    RowCount = (((string.IsNullOrEmpty(RowCount) ? 0 : Convert.ToInt32(RowCount)) - 1))+"";
                    items.Where(r => r.SubscriptionCategoryId == item.SubscriptionCategoryId).First().IsSelected = false;
                }
            };


            return view;

        }
    }

    class SubscriptionListAdapterViewHolder : Java.Lang.Object
    {
    }
}
