using System.Globalization;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Base.Droid.CustomViews
{
    /// <summary>
    /// A field for a slope, typed in percent; PercentText is the slope as a ratio (invariant text), as the road
    /// model keeps it: "-2" typed reads "-0.02".
    /// </summary>
    public class PercentEditText : EditText
    {
        public PercentEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string PercentText
        {
            get
            {
                double percent;
                return double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out percent)
                    ? (percent / 100).ToString(CultureInfo.InvariantCulture) : Text;
            }
            set
            {
                double ratio;
                Text = double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out ratio)
                    ? (ratio * 100).ToString("0.##########", CultureInfo.InvariantCulture) : value;
            }
        }
    }
}
