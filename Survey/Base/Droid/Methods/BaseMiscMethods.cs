/*
 * Hides the soft keyboard: the View overload takes the view's window token and passes it to the
 * token overload, which asks the input method manager to hide input for that window.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;

namespace Base.Droid.Methods
{
    public static class BaseMiscMethods
    {
        /// <summary>Hides the soft keyboard of the view's window; a screen without focus has none.</summary>
        public static void HideKeyboard(this Context context, View view)
        {
            if (view != null)
            {
                context.HideKeyboard(view.WindowToken);
            }
        }

        public static void HideKeyboard(this Context context, IBinder windowToken)
        {
            InputMethodManager inputManager = (InputMethodManager)context.GetSystemService(Context.InputMethodService);
            // Flags of None hide the keyboard whether it was shown implicitly or by the user.
            inputManager.HideSoftInputFromWindow(windowToken, HideSoftInputFlags.None);
        }
    }
}
