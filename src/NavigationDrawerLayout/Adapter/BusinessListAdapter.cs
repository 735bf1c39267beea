/*
 * Binds business profiles to RecyclerView rows that show the company name, the person's name and
 * an optional profile picture. Each row's holder gets OnClick as its callback. OnClick maps the
 * tapped position back to _rowItems and raises ItemClick with that row's model.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Support.V7.Widget;
using NavigationDrawerLayout.Model;
using Square.Picasso;

namespace NavigationDrawerLayout.Adapter
{
    internal class BusinessListAdapter : RecyclerView.Adapter
    {
        public event EventHandler<BusinessProfileViewModel> ItemClick;
        Activity _context;
        List<BusinessProfileViewModel> _rowItems;
        public BusinessListAdapter(Activity context, List<BusinessProfileViewModel> rowItems)
        {

            // With stable IDs on, GetItemId returning the position makes each row's ID its index.
            this.HasStableIds = true;
            _context = context;
            _rowItems = rowItems;
        }
        public override long GetItemId(int position)
        {
            return position;
        }

        public override int GetItemViewType(int position)
        {
            // Using the position as the view type gives every row its own type, so RecyclerView
            // never reuses one row's holder for another position.
            return position;
        }
        public override int ItemCount => _rowItems.Count;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            var itemView = LayoutInflater.From(parent.Context).
            Inflate(Resource.Layout.BusinessProfileListRow, parent, false);

            return new BusinessListAdapterViewHolder(itemView, OnClick);

        }


        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = holder as BusinessListAdapterViewHolder;
            var currentRow = _rowItems[position];

            viewHolder.txtcompanyname.Text = currentRow.CompanyName;
            viewHolder.txtname.Text = currentRow.Name;
            // When the path is null or empty, no load is started and the image view is left
            // untouched.
            if (!string.IsNullOrEmpty(currentRow.ProfilePicturePath))
            {
                Picasso.With(_context).Load(currentRow.ProfilePicturePath).Into(viewHolder.business_image);
            }


        }

        void OnClick(BusinessListAdapterViewHolder sender, int position)
        {
            // With no subscriber, taps are ignored.
            if (ItemClick != null)
                ItemClick(this, _rowItems[position]);
        }



    }
}
