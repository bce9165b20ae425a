using Android.Content;
using Android.Util;
using Android.Widget;

namespace Base.Droid.CustomViews
{
    /// <summary>Shows an angle in degrees; AngleText keeps the value as it was given (invariant text).</summary>
    public class AngleTextView : TextView
    {
        private string angleText = "";

        public AngleTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string AngleText
        {
            get { return angleText; }
            set
            {
                angleText = value ?? "";
                Text = DistanceTextView.Format(angleText, "0.0000");
            }
        }
    }
}
