using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Base.Droid.Methods
{
    /// <summary>
    /// Finding views into a screen's registry of views, and view state helpers.
    /// </summary>
    public static class BaseViewMethods
    {
        public static T FindViewById<T>(this List<View> viewList, Activity activity, int id) where T : View
        {
            return viewList.Register(activity.FindViewById<T>(id));
        }

        public static T FindViewById<T>(this List<View> viewList, View view, int id) where T : View
        {
            return viewList.Register(view.FindViewById<T>(id));
        }

        public static T FindViewById<T>(this List<View> viewList, int id, View view) where T : View
        {
            return viewList.FindViewById<T>(view, id);
        }

        public static ViewStates GetVisblility(this bool visible)
        {
            return visible ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Selects a position that the spinner has, and keeps it in the spinner's Tag, so that the ItemSelected
        /// handlers can tell this selection from the user's. Returns whether the position exists.
        /// </summary>
        public static bool SetSpinnerSelection(this Spinner spinner, int position)
        {
            if (position < 0 || position >= spinner.Count)
            {
                return false;
            }
            spinner.Tag = position;
            spinner.SetSelection(position);
            return true;
        }

        /// <summary>Enables or disables the views of the group.</summary>
        public static void SetViewGroupEditable(this ViewGroup viewGroup, bool editable)
        {
            for (int i = 0; i < viewGroup.ChildCount; i++)
            {
                View child = viewGroup.GetChildAt(i);
                child.Enabled = editable;
                (child as ViewGroup)?.SetViewGroupEditable(editable);
            }
        }

        private static T Register<T>(this List<View> viewList, T view) where T : View
        {
            if (view != null)
            {
                viewList.Add(view);
            }
            return view;
        }
    }
}
