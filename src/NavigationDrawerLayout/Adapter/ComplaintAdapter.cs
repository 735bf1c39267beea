/*
 * Binds a list of complaint records to a RecyclerView, one inflated ComplaintListItleObjectRow per
 * record, writing date, body, status and remarks into labelled text views. Each
 * ComplaintAdapterViewHolder is created with the adapter's private OnClick as its listener, so a
 * tap goes from the holder's Click handler to OnClick, which looks up the record at that position
 * and raises ItemClick with it. The list given to the constructor is kept as passed and indexed
 * directly by position.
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
using static Android.Graphics.Paint;

namespace NavigationDrawerLayout.Adapter
{
    internal class ComplaintAdapter : RecyclerView.Adapter
    {
        string[] items;
        public event EventHandler<int> ItemClicks;
        public event EventHandler<ComplaintMasterModel> ItemClick;
        Activity _context;
        List<ComplaintMasterModel> _rowItems;
        public ComplaintAdapter(Activity context, List<ComplaintMasterModel> rowItems)
        {

            // Item ids are the positions themselves, so an id stays tied to a record only while
            // the list is not reordered or changed in the middle.
            this.HasStableIds = true;
            _context = context;
            _rowItems = rowItems;
        }
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Returning the position makes every row its own view type, so RecyclerView reuses a
        /// holder only for the same position.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return position;
        }
        public override int ItemCount => _rowItems.Count;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            var itemView = LayoutInflater.From(parent.Context).
            Inflate(Resource.Layout.ComplaintListItleObjectRow, parent, false);

            return new ComplaintAdapterViewHolder(itemView, OnClick);

        }


        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = holder as ComplaintAdapterViewHolder;

            var currentRow = _rowItems[position];

            // The "d" format prints the short date pattern of the device's current culture, with
            // no time part.
            viewHolder.txtcomplaintDate.Text = "Date : " + currentRow.ComplaintDate.ToString("d");
            viewHolder.txtcomplainbody.Text = "Complaints : " + currentRow.ComplaintBody;
            viewHolder.txtcomplaintstatus.Text = "Complaint Status : " + currentRow.ComplaintStatusName;
            viewHolder.txtcomplaintRemark.Text = "Remarks : " + currentRow.Remarks;

            


        }
        void OnClick(ComplaintAdapterViewHolder sender, int position)
        {



            // Nothing happens when no handler is attached; subscribers get the record itself, not
            // the position.
            if (ItemClick != null)
                ItemClick(this, _rowItems[position]);
        }



    }
    public class ComplaintAdapterViewHolder : RecyclerView.ViewHolder
    {
        private View _itemView;
        /// <summary>
        /// Each widget property calls FindViewById on every read, so nothing is cached between
        /// binds.
        /// </summary>
        public TextView txtcomplaintDate { get { return _itemView.FindViewById<TextView>(Resource.Id.txtcomplaintDate); } }
        public TextView txtcomplainbody { get { return _itemView.FindViewById<TextView>(Resource.Id.txtcomplainbody); } }
        public TextView txtcomplaintstatus { get { return _itemView.FindViewById<TextView>(Resource.Id.txtcomplaintstatus); } }
        public LinearLayout layoutSVAHeader { get { return _itemView.FindViewById<LinearLayout>(Resource.Id.layoutSVAHeader); } }

        public TextView txtcomplaintRemark { get { return _itemView.FindViewById<TextView>(Resource.Id.txtcomplaintRemark); } }
        public ComplaintAdapterViewHolder(View rowItemView, Action<ComplaintAdapterViewHolder, int> listener)
            : base(rowItemView)
        {
            _itemView = rowItemView;
            _itemView.Click += (sender, e) => listener(this, this.Position);
        }
    }
}
