/*
 * Extension helpers on an Android context. GetProgress builds a ProgressDialog from a string
 * resource, by default a spinner that the user can neither cancel nor dismiss by touching outside.
 */
using System;
using Android.App;
using Android.Content;

namespace App.Droid.Methods
{
    public static class AppBaseMethods
    {
        /// <summary>A progress dialog with the message, not yet shown; onCancel runs when the user cancels it.</summary>
        public static ProgressDialog GetProgress(this Context context, int messageId, bool cancelable = false,
            ProgressDialogStyle style = ProgressDialogStyle.Spinner, bool canceledOnTouchOutside = false, Action onCancel = null,
            bool indeterminate = true)
        {
            ProgressDialog progress = new ProgressDialog(context);
            progress.SetMessage(context.GetString(messageId));
            progress.SetProgressStyle(style);
            progress.SetCancelable(cancelable);
            progress.SetCanceledOnTouchOutside(canceledOnTouchOutside);
            progress.Indeterminate = indeterminate;
            if (onCancel != null)
            {
                // Attached only when a callback is given. With the default cancelable false, the
                // user cannot cancel the dialog, so the callback would not run from user action.
                progress.CancelEvent += (sender, e) => onCancel();
            }
            return progress;
        }
    }
}
