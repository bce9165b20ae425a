using System.Globalization;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Base.Droid.CustomViews
{
    /// <summary>
    /// Shows a distance in metres to the millimetre; DistanceText keeps the value as it was given (invariant text).
    /// </summary>
    public class DistanceTextView : TextView
    {
        private string distanceText = "";

        public DistanceTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string DistanceText
        {
            get { return distanceText; }
            set
            {
                distanceText = value ?? "";
                Text = Format(distanceText, "0.000");
            }
        }

        /// <summary>A number written with the format; any other text as it is.</summary>
        internal static string Format(string value, string format)
        {
            double number;
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                ? number.ToString(format, CultureInfo.InvariantCulture) : value;
        }
    }
}
