// Stand-in for the vendor SDK runtime (see Brasatec.csproj): GNSS coordinates and interface keys.
using Brimeto.Brasatec.Interfaces.Gnss.RtxQuickStart;

namespace Brimeto.Brasatec.Interfaces.Gnss
{
    /// <summary>
    /// A geodetic position: latitude and longitude in radians, ellipsoidal height in metres.
    /// </summary>
    public class Coordinates
    {
        public Coordinates(double longitude, double latitude, double height)
        {
            Longitude = longitude;
            Latitude = latitude;
            Height = height;
        }

        public double Longitude { get; private set; }

        public double Latitude { get; private set; }

        public double Height { get; private set; }
    }

    public static class InterfaceTypeGnss
    {
        public static readonly InterfaceType<IBrasatecRtxQuickStartBeta> RtxQuickStartBeta = new InterfaceType<IBrasatecRtxQuickStartBeta>("RtxQuickStartBeta");
    }
}
