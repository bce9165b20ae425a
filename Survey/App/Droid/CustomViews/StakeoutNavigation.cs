using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Services.Pcl.Poco;

namespace App.Droid.CustomViews
{
    /// <summary>
    /// The guide of a GNSS stakeout: where the target lies from the current position, forward (positive) or
    /// backward along the way the user goes, and left (positive) or right of it. That way is the line's, from
    /// StartPoint to EndPoint, when both are set; else the way of the user's last step; before any step, the grid's
    /// north turned by RotateAngle (degrees, the rotation of the job's horizontal adjustment). The arrow itself is
    /// drawn by Android's renderer, which the stand-in has not.
    /// </summary>
    public class StakeoutNavigation : View
    {
        private PointPoco currentPoint;
        private double stepAzimuth = double.NaN;

        public StakeoutNavigation(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public double RotateAngle { get; set; }

        public PointPoco TargetPoint { get; set; }

        public PointPoco StartPoint { get; set; }

        public PointPoco EndPoint { get; set; }

        public PointPoco CurrentPoint
        {
            get { return currentPoint; }
            set
            {
                if (value != null && currentPoint != null && (value.North != currentPoint.North || value.East != currentPoint.East))
                {
                    stepAzimuth = Math.Atan2(value.East - currentPoint.East, value.North - currentPoint.North);
                }
                currentPoint = value;
            }
        }

        public double LeftRightDistance
        {
            get { return DistanceAlong(Azimuth() - Math.PI / 2); }
        }

        public double ForwardBackwardDistance
        {
            get { return DistanceAlong(Azimuth()); }
        }

        /// <summary>The way to the target projected on the azimuth (radians); NaN without both points.</summary>
        private double DistanceAlong(double azimuth)
        {
            if (currentPoint == null || TargetPoint == null)
            {
                return double.NaN;
            }
            return (TargetPoint.North - currentPoint.North) * Math.Cos(azimuth) + (TargetPoint.East - currentPoint.East) * Math.Sin(azimuth);
        }

        private double Azimuth()
        {
            if (StartPoint != null && EndPoint != null)
            {
                return Math.Atan2(EndPoint.East - StartPoint.East, EndPoint.North - StartPoint.North);
            }
            return double.IsNaN(stepAzimuth) ? RotateAngle * Math.PI / 180 : stepAzimuth;
        }
    }
}
