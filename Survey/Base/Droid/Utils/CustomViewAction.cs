using System;

namespace Base.Droid.Utils
{
    /// <summary>A view of a custom action bar and the handler of its clicks.</summary>
    public class CustomViewAction
    {
        public CustomViewAction(int viewId, EventHandler action)
        {
            ViewId = viewId;
            Action = action;
        }

        public int ViewId { get; }

        public EventHandler Action { get; }
    }
}
