using Android.Views;
using Android.Widget;

namespace Base.Droid.Methods
{
    /// <summary>Frees views, adapters and fragments; one that was never made is skipped.</summary>
    public static class BaseDisposeMethods
    {
        public static void DisposeView(this View view)
        {
            view?.Dispose();
        }

        public static void DisposeAdapter(this BaseAdapter adapter)
        {
            adapter?.Dispose();
        }

        public static void DisposeFragment(Android.App.Fragment fragment)
        {
            fragment?.Dispose();
        }
    }
}
