/*
 * Lists the two ways a station can be set up: known azimuth or resection.
 */
namespace Services.Pcl.Utils
{
    public enum StationSetupType
    {
        KnownAzimuth,
        Resection,
    }
}
