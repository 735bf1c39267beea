/*
 * Shows a modal alert dialog titled "Error" that asks the user to fill at least one field. Its
 * single Ok button closes the dialog and shows a short "Cancelled!" toast.
 */
using Android.OS;
using Android.App;
using Android.Content;
using Android.Widget;

namespace NavigationDrawerLayout.Fragments
{
    public class DialogueFragment2: DialogFragment
    {
        public static DialogueFragment2 NewInstance(Bundle bundle)
        {
            // The given bundle becomes the fragment's Arguments, so it is kept if the framework
            // recreates the fragment.
            var fragment = new DialogueFragment2 ();
            fragment.Arguments = bundle;
            return fragment;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The host Activity is the dialog's context, so the fragment must be attached before
            // this runs.
            AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
            builder.SetTitle("Error");
            builder.SetMessage("Please Fill Atleast one field....");
            builder.SetNegativeButton("Ok", (senderAlert, args) => {
                Toast.MakeText(Activity, "Cancelled!", ToastLength.Short).Show();
            });
            return builder.Create();
        }
    }
}
