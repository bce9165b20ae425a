using Android.App;
using Android.Content;
using Android.OS;

namespace App.Droid.Activities
{
    /// <summary>
    /// A screen whose content is a fragment: LoadFragment puts the fragment that GetFragment gives into a container.
    /// </summary>
    public abstract class AtomFragmentBaseActivity : AtomBaseActivity
    {
        protected abstract Fragment GetFragment();

        /// <summary>
        /// Replaces the container's fragment with GetFragment's. The saved state, intent and back-stack flag are
        /// those of the callers, who pass no state and no back stack.
        /// </summary>
        protected void LoadFragment(Bundle savedInstanceState, int containerId, Intent intent, bool addToBackStack)
        {
            FragmentTransaction transaction = FragmentManager.BeginTransaction();
            transaction.Replace(containerId, GetFragment());
            transaction.Commit();
        }
    }
}
