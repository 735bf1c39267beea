/*
 * Shows a subscription message dialog built from a Bundle. On Apply it closes and starts
 * OnlineSubscriptionPaymentActivity with the user's name, phone and id. NewInstance attaches the
 * bundle as Arguments, and OnCreateView puts MsgBody into the text view and keeps the other values
 * in fields for the button handler.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using NavigationDrawerLayout.Activities;
using NavigationDrawerLayout.Helpers;
using System;

namespace NavigationDrawerLayout.Fragments
{
    [Obsolete]
    public class SubscribMsgDialogFragment : DialogFragment
    {
        TextView txt_subscribemsg;
        Button btn_apply;

        string UserName, MobileNo;
        int UserId;

        /// <summary>
        /// OnCreateView reads MsgBody, UserName, MobileNo and UserId from these Arguments, all as
        /// strings.
        /// </summary>
        public static SubscribMsgDialogFragment NewInstance(Bundle bundle)
        {
            SubscribMsgDialogFragment fragment = new SubscribMsgDialogFragment();
            fragment.Arguments = bundle;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.dialog_subscribmsg, container, false);
            txt_subscribemsg = view.FindViewById<TextView>(Resource.Id.txt_mem_subscribemsg);
            btn_apply = view.FindViewById<Button>(Resource.Id.btn_apply);

                // With no Arguments, the message text stays as the layout defines it and the
                // fields keep their defaults.
                if (Arguments != null)
                {
                    var sendData = Arguments.GetString("MsgBody");
                    UserName = Arguments.GetString("UserName");
                    MobileNo = Arguments.GetString("MobileNo");
                    // UserId arrives as a string and is stored as an int; a missing value gives a
                    // null string, which Convert.ToInt32 turns into 0.
                    UserId = Convert.ToInt32(Arguments.GetString("UserId"));
                    txt_subscribemsg.Text = sendData;
                }


            btn_apply.Click += Btn_apply_Click;
            

            return view;


        }

        /// <summary>
        /// Dismisses the dialog first, then starts the payment activity with the stored values;
        /// UserId is put as an int extra, not as the string it arrived as.
        /// </summary>
        private void Btn_apply_Click(object sender, EventArgs e)
        {
            Dismiss();
            Intent intent = new Intent(Android.App.Application.Context, typeof(OnlineSubscriptionPaymentActivity));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("UserName", UserName);
            intent.PutExtra("MobileNo", MobileNo);
            intent.PutExtra("UserId", UserId);
            StartActivity(intent);
        }
    }
}
