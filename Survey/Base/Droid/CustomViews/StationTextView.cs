using Android.Content;
using Android.Util;

namespace Base.Droid.CustomViews
{
    /// <summary>Shows a station (a distance along a line or road) in metres.</summary>
    public class StationTextView : DistanceTextView
    {
        public StationTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
