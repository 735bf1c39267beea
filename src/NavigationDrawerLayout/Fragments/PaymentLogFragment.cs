/*
 * Offers a date field and a search button. Tapping the date text or the layout around it opens a
 * DatePickerDialogFragment, which reports back through this fragment's OnDateSet. OnDateSet stores
 * the date and shows it as dd-MM-yyyy. The search button makes two result views visible. The
 * nested dialog fragment keeps the context, start date and listener it was given and builds a
 * DatePickerDialog from them.
 */
using System;
using System.Net.Http;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using NavigationDrawerLayout.Adapter;
using NavigationDrawerLayout.HttpServices;
using NavigationDrawerLayout.Model;
using Android.Views.InputMethods;
using NavigationDrawerLayout.Activities;
using Android.Support.Design.Widget;
using Android.Content.Res;
using Android.Gestures;
using NavigationDrawerLayout.Helpers;
using Constants = NavigationDrawerLayout.Helpers.Constants;
using static Android.App.DatePickerDialog;

using static NavigationDrawerLayout.Helpers.DialogHelper;
using Android.App.Admin;
using Android.Content;
using Android.Gestures;
using Android.Graphics;
using Java.Util;

namespace NavigationDrawerLayout.Fragments
{
    public class PaymentLogFragment : Fragment, IOnDateSetListener
    {
        TextView fromDate;

        Button search;

        DateTime _selectedStartDate;

        /// <summary>
        /// Holds the last picked date; it stays at default(DateTime) until OnDateSet runs, even
        /// though the label starts at today.
        /// </summary>
        DateTime date;

        LinearLayout _layoutDatePickerAttendance;

        LinearLayout ffsf;
        ScrollView scrollview;


        public PaymentLogFragment()
        {
            // Required empty public constructor
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            // Inflate the layout for this fragment
            var view =  inflater.Inflate(Resource.Layout.paymentlogview, container, false);
            ffsf = view.FindViewById<LinearLayout>(Resource.Id.ffsf);
            scrollview = view.FindViewById<ScrollView>(Resource.Id.scrollview);
            fromDate = view.FindViewById<TextView>(Resource.Id.FromDate);
            search = view.FindViewById<Button>(Resource.Id.search);
            _layoutDatePickerAttendance = view.FindViewById<LinearLayout>(Resource.Id.layout_datepicker_attendance);

            _layoutDatePickerAttendance.Click += _layoutDatePickerAttendance_Click;

            fromDate.Click += fromDate_Click;

            // Shows today before any pick; each dialog below also opens at today, not at the last
            // picked date.
            fromDate.Text = "Date: " + DateTime.Now.ToString("dd-MM-yyyy");
            search.Click += ResultSearch_Click;
            return view;

        }

        /// <summary>
        /// Does the same as fromDate_Click, so both the label and the layout around it open the
        /// same picker.
        /// </summary>
        private void _layoutDatePickerAttendance_Click(object sender, EventArgs e)
        {
            var frag = new DatePickerDialogFragment(Activity, DateTime.Now, this);
            frag.Show(FragmentManager, null);
        }

        private void fromDate_Click(object sender, EventArgs e)
        {
            var frag = new DatePickerDialogFragment(Activity, DateTime.Now, this);
            frag.Show(FragmentManager, null);
        }

        /// <summary>
        /// Android's picker months run from 0, so month + 1 gives the 1-based DateTime month; for
        /// example, picking March arrives as 2 and is stored as 3.
        /// </summary>
        public void OnDateSet(DatePicker view, int year, int month, int dayOfMonth)
        {
            date = new DateTime(year, month + 1, dayOfMonth);
            fromDate.Text = "Date: " + date.ToString("dd-MM-yyyy");
        }

        /// <summary>
        /// Only changes visibility; it does not read the picked date.
        /// </summary>
        public void ResultSearch_Click(object sender, EventArgs e)
        {
            ffsf.Visibility = ViewStates.Visible;
            scrollview.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Turns a stored DateTime into a DatePickerDialog. When created through the empty
        /// constructor, the date is DateTime's default value and no listener is set.
        /// </summary>
        public class DatePickerDialogFragment : DialogFragment
        {
            private readonly System.DateTime _date;
            private readonly Context _context;
            private readonly IOnDateSetListener _listener;

            public DatePickerDialogFragment()
            {
            }

            public DatePickerDialogFragment(Context context, System.DateTime date, IOnDateSetListener listener)
            {
                _context = context;
                _date = date;
                _listener = listener;
            }

            public override Dialog OnCreateDialog(Bundle savedState)
            {
                // _date.Month - 1 converts back to the picker's months that start at 0, the
                // reverse of OnDateSet; when _context is null, the host Activity is used.
                var picker = new DatePickerDialog(_context ?? Activity, _listener, _date.Year, _date.Month - 1, _date.Day);
                return picker;
            }
        }

    }
}
