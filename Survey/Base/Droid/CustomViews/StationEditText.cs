using System;
using System.Globalization;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Base.Droid.CustomViews
{
    /// <summary>
    /// A field for a station in metres, stepped by Inteval between Min and Max; Finish_Action reports the station
    /// when the user ends the input.
    /// </summary>
    public class StationEditText : EditText
    {
        public StationEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            EditorAction += (sender, e) => Finish_Action?.Invoke(Station);
        }

        public event Action<double> Finish_Action;

        public double Inteval { get; set; }

        public double Min { get; set; } = double.NegativeInfinity;

        public double Max { get; set; } = double.PositiveInfinity;

        /// <summary>The station; NaN while the field holds no number.</summary>
        public double Station
        {
            get
            {
                double station;
                return double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out station) ? station : double.NaN;
            }
            set { Text = double.IsNaN(value) ? "" : value.ToString("0.000", CultureInfo.InvariantCulture); }
        }

        public void Add()
        {
            Station = Math.Min(Station + Inteval, Max);
        }

        public void Sub()
        {
            Station = Math.Max(Station - Inteval, Min);
        }
    }
}
