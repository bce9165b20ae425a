// Stand-in for the vendor's licence server: no server is reachable here, and it refuses every
// application id.
namespace Brimeto.Brasatec.DriverManagement
{
    internal static class LicenseService
    {
        public static bool Grants(IsvDetails isvDetails)
        {
            return false;
        }
    }
}
