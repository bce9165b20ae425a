namespace Brimeto.Ems.Geometries
{
    /// <summary>
    /// The context the geometries compute in: the geodetic calculator on the WGS84 ellipsoid.
    /// </summary>
    public class GeoContext
    {
        public static GeoContext Current { get; } = new GeoContext();

        public GeodeticCalculator GeodeticCalculator { get; } = new GeodeticCalculator();
    }
}
