using Android.Content;
using Android.Util;
using Android.Views;
using Services.Pcl.Poco;

namespace App.Droid.CustomViews
{
    /// <summary>
    /// The guide of a total-station stakeout: the station, the point measured and the target (and a line's ends), with
    /// the way left/right and forward/backward that the screen works out, seen from the station (IsStationPerspective)
    /// and turned by RotateAngle (degrees). SetNavigation draws it anew; the drawing is Android's renderer's, which the
    /// stand-in has not.
    /// </summary>
    public class StakeoutNavigationOptical : View
    {
        public StakeoutNavigationOptical(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public bool IsStationPerspective { get; set; }

        public double RotateAngle { get; set; }

        public PointPoco CurrentPoint { get; set; }

        public PointPoco TargetPoint { get; set; }

        public PointPoco StationPoint { get; set; }

        public PointPoco StartPoint { get; set; }

        public PointPoco EndPoint { get; set; }

        public double LeftRight { get; set; }

        public double ForwardBackward { get; set; }

        public void SetNavigation()
        {
        }
    }
}
