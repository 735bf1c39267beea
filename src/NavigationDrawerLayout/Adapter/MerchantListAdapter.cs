/*
 * Shows a list of User records in a RecyclerView, one UserListItemObjectRow per user with name,
 * contact number and address. Taps go from the holder's Click handler to the adapter's OnClick,
 * which raises ItemClick with the User at the tapped position. The adapter keeps the caller's list
 * and indexes it directly.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using NavigationDrawerLayout.Activities;
using NavigationDrawerLayout.Model;

namespace NavigationDrawerLayout.Adapter
{
    internal class MerchantListAdapter : RecyclerView.Adapter
    {
        string[] items;
        public event EventHandler<int> ItemClicks;
        public event EventHandler<User> ItemClick;
        Activity _context;
        List<User> _rowItems;
        public MerchantListAdapter(Activity context, List<User> rowItems)
        {

            // Item ids equal positions, so they stay tied to a user only while the list order does
            // not change.
            this.HasStableIds = true;
            _context = context;
            _rowItems = rowItems;
        }
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Each position is its own view type, so a holder is reused only for the same position.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return position;
        }
        public override int ItemCount => _rowItems.Count;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            // Inflated with attachToRoot false because the RecyclerView adds the row to itself.
            var itemView = LayoutInflater.From(parent.Context).
            Inflate(Resource.Layout.UserListItemObjectRow, parent, false);

            return new MerchantListAdapterViewHolder(itemView, OnClick);

        }


        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = holder as MerchantListAdapterViewHolder;
            var currentRow = _rowItems[position];

            viewHolder.txtname.Text = currentRow.UserName;
            viewHolder.txtNumber.Text = "Contact No.  : " + currentRow.MobileNo;
            viewHolder.txtdis.Text = currentRow.Address;


        }

        void OnClick(MerchantListAdapterViewHolder sender, int position)
        {
            // Does nothing if no handler is attached.
            if (ItemClick != null)
                ItemClick(this, _rowItems[position]);
        }



    }
    public class MerchantListAdapterViewHolder : RecyclerView.ViewHolder
    {
        private View _itemView;
        /// <summary>
        /// Widget lookups run again on each property read.
        /// </summary>
        public TextView txtname { get { return _itemView.FindViewById<TextView>(Resource.Id.txtname); } }
        public TextView txtNumber { get { return _itemView.FindViewById<TextView>(Resource.Id.txtNumber); } }
        public TextView txtdis { get { return _itemView.FindViewById<TextView>(Resource.Id.txtdis); } }
        public LinearLayout layoutSVAHeader { get { return _itemView.FindViewById<LinearLayout>(Resource.Id.layoutSVAHeader); } }

        public MerchantListAdapterViewHolder(View rowItemView, Action<MerchantListAdapterViewHolder, int> listener)
            : base(rowItemView)
        {
            _itemView = rowItemView;
            // The position is taken when the click happens, not when the holder is built.
            _itemView.Click += (sender, e) => listener(this, this.Position);
        }
    }
}
