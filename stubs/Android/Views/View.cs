// Stand-in for Android.Views.View and ViewGroup: a view keeps the state that the code sets and reads, and raises
// its events when the host taps it.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public class View : Java.Lang.Object
    {
        public const int NoId = -1;
        internal const string AndroidNs = "http://schemas.android.com/apk/res/android";
        /// <summary>
        /// All views share this token, even unattached ones; Android gives null.
        /// </summary>
        private static readonly IBinder windowToken = new Binder();

        /// <summary>What a tap does when no Click handler is set (a dialog's button closes its dialog).</summary>
        internal Action DefaultClick;

        public View(Context context, IAttributeSet attrs)
        {
            Context = context;
            Id = attrs == null ? NoId : ResourceAttribute(attrs.GetAttributeValue(AndroidNs, "id"), "id");
            string visibility = attrs?.GetAttributeValue(AndroidNs, "visibility");
            Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            Enabled = attrs?.GetAttributeValue(AndroidNs, "enabled") != "false";
        }

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;

        public Context Context { get; }
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; }
        public bool Focusable { get; set; } = true;
        public bool Clickable { get; set; } = true;
        public Java.Lang.Object Tag { get; set; }
        public ViewGroup Parent { get; internal set; }
        public IBinder WindowToken => windowToken;

        /// <summary>
        /// Empty: the color is dropped; Android sets the background.
        /// </summary>
        public void SetBackgroundColor(Color color)
        {
        }

        public virtual bool PerformClick()
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
            else
            {
                DefaultClick?.Invoke();
            }
            return Click != null || DefaultClick != null;
        }

        public bool PerformLongClick()
        {
            // True whenever a handler is attached, even if it sets Handled false; Android returns
            // the listener's result.
            LongClick?.Invoke(this, new LongClickEventArgs(true));
            return LongClick != null;
        }

        public View FindViewById(int id)
        {
            return FindViewTraversal(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewTraversal(id);
        }

        internal virtual View FindViewTraversal(int id)
        {
            // Searching for NoId matches a view without an id here; Android returns null for NoId.
            return Id == id ? this : null;
        }

        /// <summary>The id or text that an attribute names: "@+id/name", "@string/name" or plain text.</summary>
        internal int ResourceAttribute(string value, string type)
        {
            return value == null ? NoId : Context.Resources.GetIdentifier(value.Substring(value.IndexOf('/') + 1), type, null);
        }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled)
            {
                Handled = handled;
            }

            public bool Handled { get; set; }
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> children = new List<View>();

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index)
        {
            return index >= 0 && index < children.Count ? children[index] : null;
        }

        public virtual void AddView(View child)
        {
            children.Add(child);
            // A child that already has a parent is added anyway; Android throws
            // IllegalStateException.
            child.Parent = this;
        }

        public void RemoveView(View view)
        {
            children.Remove(view);
            view.Parent = null;
        }

        internal override View FindViewTraversal(int id)
        {
            View found = base.FindViewTraversal(id);
            for (int i = 0; found == null && i < children.Count; i++)
            {
                found = children[i].FindViewTraversal(id);
            }
            return found;
        }
    }
}
