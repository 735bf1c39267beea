/*
 * Shows a fixed About Us page. When the view is created, an HTML string is built in code,
 * converted to styled text and placed into the body TextView. FragmentBase supplies
 * ContainerActivity, which is used here only to own the error dialog. Nothing is loaded from the
 * network, so the page content changes only by editing the string below.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.Graphics.Drawables;
using Android.Content;
using Android.Text;
using NavigationDrawerLayout.Helpers;

namespace NavigationDrawerLayout.Fragments
{
    public class AboutUsFragment : FragmentBase
    {
        /// <summary>
        /// Body TextView that GetAboutUs writes into. It is assigned in OnCreateView and must be
        /// set before GetAboutUs runs.
        /// </summary>
        private TextView txtbody;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.AboutUs, container, false);
            txtbody = view.FindViewById<TextView>(Resource.Id.txt_body);
            // GetAboutUs has to run after txtbody is looked up, because it writes into that field.
            // If it ran earlier, it would reach a null reference.
            GetAboutUs();
            return view;
        }

        private void GetAboutUs()
        {
            var introduction = " We are India's largest potato market rate SMS & APP service network since 2012." +
                " It's an initiative of Eastern Tuber Dealers Union, formerly known as EvleLor (DORLEREX).";
            // The text is HTML markup. <B> marks the bold names, <ul>/<li> mark the bulleted
            // sections, and pairs of &nbsp entities add indentation before each item. None of this
            // formatting exists until Html.FromHtml parses the markup below.
            var bodytext = introduction +
                "<Br>" +
                "<ul>" +
                "<li>" + "<span >" +
                "&nbsp" + " &nbsp" +
                "<B>DORLEREX</B> established in1996 with a view to support potato traders in the field of business operations, potato production details and guide the members for best practice of scientific business." +
                " Now DORLEREX is the largest Potato Traders Association in India with 12000+ members." +
                " </span>" + " </li>" +
                " <li>" +
                "&nbsp" + " &nbsp" +
                "<B>EvleLor</B> tries to understand the needs of Members, exchange the latest information of our industry, Potato production, storage, market rates, and marketing details. Activities like conferences and expos act as a base for close interactions between buyers and sellers thus acting as a catalyst for the potato trading in West Bengal." +
                "</li>" +
                " <li>" +
                "&nbsp" + " &nbsp" +
                "<B>DORLEREX</B> also maintains contact with the government authorities like Agriculture Marketing Department - Govt of West Bengal, various State Government Departments, to understand prospects of the potato industry and for submission of our members' problems and difficulties. " +
                "</li>" +
                " <li>" +
                "&nbsp" + " &nbsp" +
                "<B>DORLEREX</B> started digital service like Mobile SMS to provide market rates, loading and unloading reports to the members in 2012. And launched a Mobile App in 2019. " +
                "</li>" +
                "<li>" +
                "&nbsp" + " &nbsp" +
                " The digital service has been the only reliable source of information on potato market prices and loading and unloading reports for 9 long years. Currently the largest potato market rate SMS / notification service network in India. The service has been ensuring the prosperity of thousands of farmers & traders since 2012 by making them aware of past market risks and current price trends. " +
                "</li>" +
                "</ul>";
            try
            {


                // Html.FromHtml turns the markup into a Spanned, and BufferType.Spannable keeps
                // those spans so the bold and list formatting are displayed. Any exception here is
                // caught and shown as a generic error dialog instead of ending the fragment.
                txtbody.SetText(Html.FromHtml(bodytext), TextView.BufferType.Spannable);
            }
            catch (System.Exception ex)
            {
                DialogHelper.ShowDialogAlert("Error", "Some error occured . Please try again!", ContainerActivity);
            }

        }

    }

}
