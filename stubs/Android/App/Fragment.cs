// Stand-in for Android.App.Fragment, its manager and DialogFragment: a committed transaction runs on the UI thread after the code
// that committed it, puts the fragment's view into its container and runs the fragment's lifecycle.
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }
        public View View { get; internal set; }
        public Resources Resources => Activity.Resources;
        public FragmentManager FragmentManager => Activity.FragmentManager;

        public string GetString(int resId)
        {
            return Activity.GetString(resId);
        }

        public void StartActivity(Intent intent)
        {
            Activity.StartActivity(intent);
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            ActivityThread.Start(Activity, intent, requestCode, this);
        }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnDestroy()
        {
        }

        public virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        private readonly Activity activity;
        private readonly Dictionary<int, Fragment> added = new Dictionary<int, Fragment>();

        internal FragmentManager(Activity activity)
        {
            this.activity = activity;
        }

        internal IEnumerable<Fragment> Fragments => added.Values;

        internal Activity Activity => activity;

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(this);
        }

        internal void Replace(int containerViewId, Fragment fragment)
        {
            ViewGroup container = activity.FindViewById<ViewGroup>(containerViewId)
                ?? throw new System.ArgumentException("No view found for id " + containerViewId + " for fragment " + fragment.GetType().Name);
            Fragment old;
            if (added.TryGetValue(containerViewId, out old))
            {
                if (activity.Resumed)
                {
                    old.OnPause();
                }
                old.OnDestroy();
                container.RemoveView(old.View);
            }
            added[containerViewId] = fragment;
            fragment.Activity = activity;
            fragment.OnCreate(null);
            fragment.View = fragment.OnCreateView(activity.LayoutInflater, container, null);
            if (fragment.View != null)
            {
                container.AddView(fragment.View);
            }
            if (activity.Resumed)
            {
                fragment.OnResume();
            }
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly FragmentManager manager;
        private readonly List<KeyValuePair<int, Fragment>> replaced = new List<KeyValuePair<int, Fragment>>();

        internal FragmentTransaction(FragmentManager manager)
        {
            this.manager = manager;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            replaced.Add(new KeyValuePair<int, Fragment>(containerViewId, fragment));
            return this;
        }

        public int Commit()
        {
            ActivityThread.Post(() => replaced.ForEach(r => manager.Replace(r.Key, r.Value)));
            // This stub always returns 0. Android returns the identifier of the transaction's
            // back-stack entry, or a negative number when the transaction was not added to the
            // back stack.
            return 0;
        }
    }

    /// <summary>A fragment shown as a dialog: Show puts the dialog that OnCreateDialog makes over the activity.</summary>
    public class DialogFragment : Fragment
    {
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return new Dialog(Activity);
        }

        /// <summary>
        /// This stub ignores the tag and does not add the fragment to the manager. In Android the
        /// manager adds the dialog fragment under that tag, so it can be found by it.
        /// </summary>
        public void Show(FragmentManager manager, string tag)
        {
            ActivityThread.Post(() =>
            {
                Activity = manager.Activity;
                OnCreate(null);
                OnCreateDialog(null).Show();
            });
        }
    }
}
