using Android.Content;
using Android.Util;
using Android.Widget;

namespace Base.Droid.CustomViews
{
    /// <summary>A field for a distance in metres, written as invariant text.</summary>
    public class DistanceEditText : EditText
    {
        public DistanceEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string DistanceText
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
