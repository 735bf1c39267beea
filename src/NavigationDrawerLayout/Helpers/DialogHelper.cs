/*
 * Builds and shows a modal alert with one OK button and returns the dialog already shown. The
 * three-argument overload passes a null OK handler, so tapping OK just dismisses the alert.
 */
using System;
using Android.App;
using Android.Content;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace NavigationDrawerLayout.Helpers
{
    public static class DialogHelper
    {
        public static AlertDialog ShowDialogAlert(string title, string message, Activity context)
        {
            return ShowDialogAlert(title, message, context, null);
        }

        public static AlertDialog ShowDialogAlert(string title, string message, Activity context, EventHandler<DialogClickEventArgs> onOk)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(context);
            alert.SetTitle(title);
            alert.SetMessage(message);
            alert.SetPositiveButton("OK", onOk);
            // Not cancelable, so the back key and taps outside the dialog cannot close it; OK is
            // the only button that does.
            alert.SetCancelable(false);
            AlertDialog dialog = alert.Create();
            dialog.Show();
            return dialog;
        }
    }
}
