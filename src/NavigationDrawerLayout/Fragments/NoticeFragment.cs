/*
 * Shows a fixed notice board. LoadTarget builds an in-memory DataTable of hard-coded notices,
 * copies each row into a NoticeModel list and binds only the titles to a ListView. Tapping a row
 * shows a toast with that notice's title, found by position in the same list. No data comes from
 * the network, so the same notices appear each time the view is created.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using NavigationDrawerLayout.Model;
using System.Data;

namespace NavigationDrawerLayout.Fragments
{

    public class NoticeFragment : Fragment
    {
        public NoticeFragment()
        {
            // Required empty public constructor
        }
        ListView _listViewTarget;
        /// <summary>
        /// Filled in row order by LoadTarget; index n is the notice shown at list position n, and
        /// the click handler depends on that.
        /// </summary>
        List<NoticeModel> ListTarget;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

        }

        /// <summary>
        /// LoadTarget contains no await, so although it is async it finishes before the click
        /// handler is attached, and ListTarget is ready before any tap.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.layout_noticeboard, container, false);

            _listViewTarget = view.FindViewById<ListView>(Resource.Id.PlaceList);
            LoadTarget();
            _listViewTarget.ItemClick += _listViewTarget_ItemClick;
            return view;
        }




        /// <summary>
        /// Uses the tapped position directly as an index into ListTarget, which works because the
        /// adapter was built from that list in the same order.
        /// </summary>
        void _listViewTarget_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Toast.MakeText(Android.App.Application.Context, ListTarget[e.Position].Title, ToastLength.Short).Show();
        }

        /// <summary>
        /// Defines three string columns, adds five notice rows, maps each row to a NoticeModel, and
        /// binds the titles.
        /// </summary>
        async void LoadTarget()
        {
            DataTable DTTarget = new DataTable();

            // Rows.Add fills columns by position, so each call below must pass its values in this
            // Title, Date, NoticeBody order.
            DTTarget.Columns.Add("Title", typeof(string));
            DTTarget.Columns.Add("Date", typeof(string));
            DTTarget.Columns.Add("NoticeBody", typeof(string));
            // Each row holds a title, a date kept as display text and not parsed, and a body; long
            // bodies are joined from several literals.
            DTTarget.Rows.Add("SXC Students' Council Election 2017", "26 July 2017", "St Xavier's College Students' Council conducted its Annual General Meeting on 26th july,2017 at Fr.Depelchin Auditorium." +
                "Fr.Deputy Principal chaired the meeting.The members elected the new working committee for 2017 - 18.Rohan Mehta, from the Statistics department, was elected the General Secretary and Priya Nair, from B.Com Evening, was elected the Asst General Secretary. ");
            DTTarget.Rows.Add("Independence Day Celebrations 2017", "16 August 2017", "71st Independence Day is being Celebrated by St. Xavier's College,15th August, 2017 ,The program has been graced by Major General R K Varma, VSM, Additional Director General Of NCC, West Bengal & Sikkim Directorate." +
                " Ceremonial Guard of Honour has been presented by NCC Cadets ");
            DTTarget.Rows.Add("Swacch Bharat Mission of Institutional Swachhta Ranking ", "25 August 2017", "A four member verification team for 'Swacch Bharat Mission'comprising of Dr.Anil Rao, Pro - Vice - Chancellor, University of Burdwan, Dr.S.K.Bose, Principal, Umesh Chandra College, Prof.Vikram Joshi, Rtd., Dept.of Commerce, University of Calcutta, Shri.Manoj Gupta, Under Secretary, University Grant Commission, Eastern Regional Office, Kolkata,"+
                " visited St.Xavier's College (Autonomous), Kolkata on Thursday, 24th August 2017, and conducted a survey. In the Eastern Zone St. Xavier's College(Autonomous), Kolkata is the only College selected by the 'Swacch Bharat Mission' of 'Institutional Swachhta Ranking'. ");
            DTTarget.Rows.Add("Dr. ANIKET RAY received the Prestigious IRDP Award", "25 October 2017", " Dr. ANIKET RAY of Department of Business Administration/BMS of St. Xavier's College (Autonomous) Kolkata received the Prestigious IRDP Award for remarkable achievements in Teaching Research and Publications.\n"+
                "IRDP selected 50 Professionals from all over the World for the Prestigious IRDP Award categories.This selection is made from 4, 002, 81 profiles and the award is for the remarkable achievements in Teaching, Research and Publications. ");
            DTTarget.Rows.Add("Faculty Orientation Programme", "15 July 2017", " A Faculty Orientation Programme was organized on July 14th and 15th, 2017, the first day of which was spent on orienting the teaching staff of the Commerce and Management sections and the second day for Arts and Science. Some teachers from St. Xavier's University, Kolkata also joined the programme. The resource person was Father Thomas Pereira, a pedagogic speaker from the Society of Jesus who has a long career associated with higher education in different institutions, and among the various positions that he has held, one notable designation was that he had also been a member of the University Grants Commission (UGC).\n\n"+

"The orientation programme focused primarily on the desired attitude of a teacher in a Jesuit institution, their role and student - centric teaching - learning system.Apart from the lecture from the resource person, group discussions took place.The representatives of each group presented the views of their respective groups.The speaker called for feedback from the participants at the end.A few teachers, particularly the ones who had just joined the institution, expressed their overwhelmingly positive response to the day - long event. ");

            // A new list is created on each call, so rebuilding the view replaces the notices and
            // does not append to them.
            ListTarget = new List<NoticeModel>();

            NoticeModel entityTarget;

            foreach (DataRow DR in DTTarget.Rows)
            {
                entityTarget = new NoticeModel();

                // Columns are read by name, so these names must match the ones added to the table
                // above.
                entityTarget.Title = Convert.ToString(DR["Title"].ToString());
                entityTarget.Date = Convert.ToString(DR["Date"].ToString());
                entityTarget.NoticeBody = Convert.ToString(DR["NoticeBody"].ToString());

                ListTarget.Add(entityTarget);
            }
            // Only titles go to the list; Date and NoticeBody are kept in the models but this
            // adapter does not show them.
            _listViewTarget.Adapter = new ArrayAdapter<string>(Activity, Android.Resource.Layout.SimpleListItem1, ListTarget.Select(x => x.Title).ToArray());
        }


    }
}
