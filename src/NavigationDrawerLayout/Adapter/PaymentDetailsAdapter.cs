/*
 * Binds PaymentDetailsViewModel rows to a RecyclerView, filling financial year, subscription
 * category, amount and transaction date into labelled text views of a
 * PaymentDetailsListItemObjectRow. Row taps go from the holder's Click handler to OnClick, which
 * raises ItemClick with the model at the tapped position. The list given to the constructor is
 * kept and read by position.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using NavigationDrawerLayout.Model;

namespace NavigationDrawerLayout.Adapter
{
    internal class PaymentDetailsAdapter: RecyclerView.Adapter
    {
        string[] items;
        public event EventHandler<int> ItemClicks;
        public event EventHandler<PaymentDetailsViewModel> ItemClick;
        Activity _context;
        List<PaymentDetailsViewModel> _rowItems;



        public PaymentDetailsAdapter(Activity context, List<PaymentDetailsViewModel> rowItems)
        {

            // Ids are the positions themselves, so they follow a payment only while the list is
            // not reordered.
            this.HasStableIds = true;
            _context = context;
            _rowItems = rowItems;
        }
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Each position is its own view type, so RecyclerView never hands a holder built for one
        /// row to another row.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return position;
        }
        public override int ItemCount => _rowItems.Count;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            var itemView = LayoutInflater.From(parent.Context).
            Inflate(Resource.Layout.PaymentDetailsListItemObjectRow, parent, false);

            return new PaymentDetailsAdapterViewHolder(itemView, OnClick);

        }


        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = holder as PaymentDetailsAdapterViewHolder;
            var currentRow = _rowItems[position];

            viewHolder.txt_finalyear.Text = "Financial Year  : " + currentRow.FinancialYear;
            viewHolder.txt_subscription_name.Text = "Subscription CategoryName  : " + currentRow.SubscriptionCategoryName;
            // Amount goes through ToString() and TransactionDate is concatenated as-is, so both
            // show in the default format of their type.
            viewHolder.txt_amount.Text = "Amount  : "+  currentRow.Amount.ToString();
            viewHolder.txt_transactionDate.Text = "Transaction Date  : "+  currentRow.TransactionDate;

            


        }
        void OnClick(PaymentDetailsAdapterViewHolder sender, int position)
        {


           

            // Raised only when a handler is attached, with the model rather than the position.
            if (ItemClick != null)
                ItemClick(this, _rowItems[position]);
        }



    }
    class PaymentDetailsAdapterViewHolder : RecyclerView.ViewHolder
    {
        private View _itemView;
        /// <summary>
        /// Every property read runs FindViewById again on the row view.
        /// </summary>
        public TextView txt_finalyear { get { return _itemView.FindViewById<TextView>(Resource.Id.txt_finalyear); } }
        public TextView txt_subscription_name { get { return _itemView.FindViewById<TextView>(Resource.Id.txt_subscription_name); } }
        public TextView txt_amount { get { return _itemView.FindViewById<TextView>(Resource.Id.txt_amount); } }
        public TextView txt_transactionDate { get { return _itemView.FindViewById<TextView>(Resource.Id.txt_transactionDate); } }
        public LinearLayout layoutSVAHeader { get { return _itemView.FindViewById<LinearLayout>(Resource.Id.layoutSVAHeader); } }
        public PaymentDetailsAdapterViewHolder(View rowItemView, Action<PaymentDetailsAdapterViewHolder, int> listener)
            : base(rowItemView)
        {
            _itemView = rowItemView;
            // The position is taken at click time, so a rebound holder reports its current row.
            _itemView.Click += (sender, e) => listener(this, this.Position);
        }
    }
}
