using Android.Content;
using Android.Util;
using Android.Widget;

namespace Base.Droid.CustomViews
{
    /// <summary>A field for a angle in degrees, written as invariant text.</summary>
    public class AngleEditText : EditText
    {
        public AngleEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string AngleText
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
