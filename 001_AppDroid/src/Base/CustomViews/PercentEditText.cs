using Android.Content;
using Android.Util;
using Android.Widget;

namespace Base.Droid.CustomViews
{
    /// <summary>A field for a slope in percent, written as invariant text.</summary>
    public class PercentEditText : EditText
    {
        public PercentEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string PercentText
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
