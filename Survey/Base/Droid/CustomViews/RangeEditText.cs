using Android.Content;
using Android.Util;
using Android.Widget;

namespace Base.Droid.CustomViews
{
    /// <summary>A field for a tolerance in centimetres, written as invariant text.</summary>
    public class RangeEditText : EditText
    {
        public RangeEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string RangeText
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
