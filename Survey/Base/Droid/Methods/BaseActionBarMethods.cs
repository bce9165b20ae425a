using System.Collections.Generic;
using Android.App;
using Android.Views;
using Base.Droid.Utils;

namespace Base.Droid.Methods
{
    public static class BaseActionBarMethods
    {
        /// <summary>
        /// Shows the layout in the action bar and wires each action's view to its handler; returns the wired views.
        /// </summary>
        public static List<View> setActionBarCustomView(Activity activity, ActionBar actionBar, int layoutId, List<CustomViewAction> actions)
        {
            View customView = activity.LayoutInflater.Inflate(layoutId, null);
            actionBar.CustomView = customView;
            actionBar.SetDisplayShowCustomEnabled(true);
            List<View> views = new List<View>();
            foreach (CustomViewAction action in actions)
            {
                View view = customView.FindViewById(action.ViewId);
                if (view != null)
                {
                    view.Click += action.Action;
                    views.Add(view);
                }
            }
            return views;
        }
    }
}
