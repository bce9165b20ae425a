/*
 * Wraps AlertDialog.Builder and Toast for common prompts. The string-id overloads resolve the text
 * and defer to the string ones. Confirm and custom-view dialogs are shown first, and then
 * CloseWhen rewires their buttons so that a click dismisses the dialog only when its handler
 * returns true.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Base.Droid.Methods
{
    /// <summary>
    /// Alerts, questions, custom-view dialogs, pick lists and toasts. A dialog's handler that returns false
    /// keeps the dialog open.
    /// </summary>
    public static class BasePopupMethods
    {
        public static void AlertOK(this Context context, int messageId)
        {
            context.AlertOK(context.GetString(messageId));
        }

        public static void AlertOK(this Context context, string message)
        {
            // A null listener leaves the dialog's default behaviour, so OK simply dismisses the
            // alert.
            AlertDialog dialog = new AlertDialog.Builder(context).SetPositiveButton(Android.Resource.String.Ok, null).Create();
            dialog.SetMessage(message);
            dialog.Show();
        }

        public static void AlertConfirm(this Context context, int titleId, int messageId, Func<bool> onOk)
        {
            // Show must come before CloseWhen: GetButton returns null until the dialog has been
            // shown.
            AlertDialog dialog = new AlertDialog.Builder(context).SetTitle(titleId).SetMessage(messageId)
                .SetPositiveButton(Android.Resource.String.Ok, null).SetNegativeButton(Android.Resource.String.Cancel, null).Show();
            CloseWhen(dialog, DialogButtonType.Positive, onOk);
        }

        public static void AlertCustomView(this Context context, int titleId, View view, Func<bool> onOk, Func<bool> onCancel = null,
            int okTextId = 0, EventHandler onDismiss = null)
        {
            // An okTextId of 0 falls back to the platform's OK text.
            AlertDialog dialog = new AlertDialog.Builder(context).SetTitle(titleId).SetView(view)
                .SetPositiveButton(okTextId == 0 ? Android.Resource.String.Ok : okTextId, null)
                .SetNegativeButton(Android.Resource.String.Cancel, null).Show();
            dialog.DismissEvent += onDismiss;
            CloseWhen(dialog, DialogButtonType.Positive, onOk);
            // Without onCancel, Cancel keeps the dialog's default and always closes it.
            if (onCancel != null)
            {
                CloseWhen(dialog, DialogButtonType.Negative, onCancel);
            }
        }

        public static void AlertSelect(Context context, List<string> items, List<Action> actions, string title, Action onCancel = null)
        {
            AlertDialog dialog = new AlertDialog.Builder(context).SetTitle(title)
                .SetItems(items.ToArray(), (sender, e) => actions[e.Which]()).Show();
            if (onCancel != null)
            {
                // Cancel fires on back or an outside tap, not after an item was picked.
                dialog.CancelEvent += (sender, e) => onCancel();
            }
        }

        public static void ToastShow(this Context context, int messageId, ToastLength length = ToastLength.Short)
        {
            Toast.MakeText(context, messageId, length).Show();
        }

        private static void CloseWhen(AlertDialog dialog, DialogButtonType button, Func<bool> handler)
        {
            // Setting the button's own click listener takes the place of the dialog's one, which
            // would dismiss on any click; the dialog then closes only when handler returns true.
            dialog.GetButton((int)button).Click += (sender, e) =>
            {
                if (handler())
                {
                    dialog.Dismiss();
                }
            };
        }
    }
}
