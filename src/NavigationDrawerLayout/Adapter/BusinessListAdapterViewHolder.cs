/*
 * Holds one row view of a business list and hands out its image, company-name and name widgets,
 * looking each one up in the row on every property read, while the header layout is looked up once
 * in the constructor. A tap on the row calls the listener passed in with this holder and its
 * position.
 */
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using NavigationDrawerLayout.Activities;
using NavigationDrawerLayout.Model;
using System;

namespace NavigationDrawerLayout.Adapter
{
    public class BusinessListAdapterViewHolder : RecyclerView.ViewHolder
    {
        private View _itemView;
       
        public LinearLayout layoutSVAHeader { get; set; }
        public ImageView business_image { get { return _itemView.FindViewById<ImageView>(Resource.Id.business_image); } }
        public TextView txtcompanyname { get { return _itemView.FindViewById<TextView>(Resource.Id.txtcompanyname); } }
        public TextView txtname { get { return _itemView.FindViewById<TextView>(Resource.Id.txtname); } }
        public BusinessListAdapterViewHolder(View rowItemView, Action<BusinessListAdapterViewHolder, int> listener)
            : base(rowItemView)
        {
            _itemView = rowItemView;
            layoutSVAHeader = _itemView.FindViewById<LinearLayout>(Resource.Id.layoutSVAHeader);
            // The position is read when the click fires, so a reused holder reports the row it
            // shows at that moment.
            _itemView.Click += (sender, e) => listener(this, this.Position);
        }
    }
}
