using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;

namespace App.Droid.Fragments
{
    /// <summary>
    /// The base of the app's fragments. OnCreateView inflates the view and then initializes the fragment as the
    /// screens do: it finds the views, fills the fields, applies the configuration and wires the views. The
    /// owner disposes the fragment, which unwires its events and frees its objects.
    /// </summary>
    public abstract class AtomBaseFragment : Fragment
    {
        protected LayoutInflater inflater;
        protected Context context;
        protected View view;
        /// <summary>The views found by FindViews, freed with the fragment.</summary>
        protected List<View> viewList = new List<View>();
        protected bool isDisposed;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.inflater = inflater;
            context = Activity;
            view = Inflat(container);
            Initialize();
            return view;
        }

        protected abstract View Inflat(ViewGroup container);

        protected virtual void Initialize()
        {
            FindViews();
            InitFields();
            InitConfig();
            InitViews();
        }

        protected abstract void FindViews();

        protected abstract void InitFields();

        protected abstract void InitConfig();

        protected abstract void InitViews();

        protected abstract void DestroyEvents();

        protected abstract void DestroyObjects();

        protected override void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                isDisposed = true;
                DestroyEvents();
                DestroyObjects();
                viewList.ForEach(v => v.Dispose());
            }
            base.Dispose(disposing);
        }
    }
}
