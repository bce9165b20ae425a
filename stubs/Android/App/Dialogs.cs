// Stand-in for Android.App's dialogs: a shown dialog stays on top of the activity until it is dismissed, and the
// host prints it and presses its buttons and items.
using System;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public enum DialogButtonType
    {
        Positive = -1,
        Negative = -2,
    }

    public enum ProgressDialogStyle
    {
        Spinner = 0,
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }

    public class Dialog : Java.Lang.Object
    {
        public Dialog(Context context)
        {
            Context = context;
        }

        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;

        public Context Context { get; }
        public bool IsShowing { get; private set; }
        internal bool Cancelable { get; private set; } = true;

        public void Show()
        {
            if (!IsShowing)
            {
                IsShowing = true;
                ActivityThread.Show(this);
            }
        }

        public void Dismiss()
        {
            if (IsShowing)
            {
                IsShowing = false;
                ActivityThread.Dialogs.Remove(this);
                DismissEvent?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }

        public void SetCancelable(bool flag)
        {
            Cancelable = flag;
        }

        /// <summary>
        /// This stub ignores the flag, unlike Android, where it sets whether a touch outside the
        /// dialog's window cancels the dialog.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel)
        {
        }
    }

    public class AlertDialog : Dialog
    {
        internal readonly Button[] Buttons = new Button[2];
        internal string[] Items;
        private EventHandler<DialogClickEventArgs> itemClick;

        protected AlertDialog(Context context) : base(context)
        {
        }

        internal string Title { get; private set; }
        internal string Message { get; private set; }
        internal View View { get; private set; }

        /// <summary>
        /// Positive (-1) maps to slot 0 and Negative (-2) to slot 1. Any other value, such as
        /// Android's neutral button (-3), throws IndexOutOfRangeException here, where Android
        /// returns null. Here a button exists as soon as the builder sets it, while Android gives
        /// null until the dialog is created.
        /// </summary>
        public Button GetButton(int whichButton)
        {
            return Buttons[-1 - whichButton];
        }

        public void SetMessage(string message)
        {
            Message = message;
        }

        /// <summary>The user picks an item of the dialog's list.</summary>
        internal void ClickItem(int which)
        {
            itemClick?.Invoke(this, new DialogClickEventArgs(which));
            Dismiss();
        }

        public class Builder
        {
            private readonly AlertDialog dialog;

            public Builder(Context context)
            {
                dialog = new AlertDialog(context);
            }

            public Builder SetTitle(string title)
            {
                dialog.Title = title;
                return this;
            }

            public Builder SetTitle(int titleId)
            {
                return SetTitle(dialog.Context.GetString(titleId));
            }

            public Builder SetMessage(int messageId)
            {
                dialog.Message = dialog.Context.GetString(messageId);
                return this;
            }

            public Builder SetView(View view)
            {
                dialog.View = view;
                return this;
            }

            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Items = items;
                dialog.itemClick = handler;
                return this;
            }

            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                return SetButton(DialogButtonType.Positive, textId, handler);
            }

            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                return SetButton(DialogButtonType.Negative, textId, handler);
            }

            public AlertDialog Create()
            {
                return dialog;
            }

            public AlertDialog Show()
            {
                dialog.Show();
                return dialog;
            }

            /// <summary>A button closes the dialog after its handler, unless the code sets its own Click handler.</summary>
            private Builder SetButton(DialogButtonType which, int textId, EventHandler<DialogClickEventArgs> handler)
            {
                Button button = new Button(dialog.Context, null);
                button.SetText(textId);
                button.DefaultClick = () =>
                {
                    handler?.Invoke(dialog, new DialogClickEventArgs((int)which));
                    dialog.Dismiss();
                };
                dialog.Buttons[-1 - (int)which] = button;
                return this;
            }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context)
        {
        }

        public bool Indeterminate { get; set; }

        /// <summary>
        /// This stub ignores the style, unlike Android, where it chooses between a spinner and a
        /// horizontal progress bar.
        /// </summary>
        public void SetProgressStyle(ProgressDialogStyle style)
        {
        }
    }
}
