using System;

namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// A total-station measurement as the instrument gives it: angles in radians (the vertical one
    /// from the zenith), distances in metres. A value the instrument did not report is NaN.
    /// </summary>
    class OpticalPositionReading : SensorReadingBase, IOpticalPositionReading
    {
        public OpticalPositionReading(DateTimeOffset timeStamp, bool isValid) : base(timeStamp, isValid)
        {
            HorizontalAngle = VerticalAngle = SlopeDistance = double.NaN;
            HorizontalAnglePrecision = VerticalAnglePrecision = SlopeDistancePrecision = DirectionalPrecision = double.NaN;
            HorizontalAngleAccuracy = VerticalAngleAccuracy = SlopeDistanceAccuracy = double.NaN;
            Trunnion = Sighting = double.NaN;
        }

        public double HorizontalAngle { get; set; }

        public double VerticalAngle { get; set; }

        public double SlopeDistance { get; set; }

        public double HorizontalAnglePrecision { get; set; }

        public double VerticalAnglePrecision { get; set; }

        public double SlopeDistancePrecision { get; set; }

        public double DirectionalPrecision { get; set; }

        public double HorizontalAngleAccuracy { get; set; }

        public double VerticalAngleAccuracy { get; set; }

        public double SlopeDistanceAccuracy { get; set; }

        public double Trunnion { get; set; }

        public double Sighting { get; set; }
    }
}
