namespace Brimeto.Ems.Base
{
    /// <summary>
    /// A longitude/latitude box in degrees: Left and Right are longitudes, Bottom and Top latitudes.
    /// </summary>
    public class EnvelopeLL
    {
        public EnvelopeLL(double minLongitude, double minLatitude, double maxLongitude, double maxLatitude)
        {
            Left = minLongitude;
            Bottom = minLatitude;
            Right = maxLongitude;
            Top = maxLatitude;
        }

        public double Left { get; private set; }

        public double Bottom { get; private set; }

        public double Right { get; private set; }

        public double Top { get; private set; }
    }
}
