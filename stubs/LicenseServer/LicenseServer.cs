// Stand-in for the licence server behind App.Droid.License: it always refuses, so the app runs in trial mode.
namespace Licensing
{
    public static class LicenseServer
    {
        /// <summary>Whether the server grants this installation a full licence: never.</summary>
        public static bool IsLicensed()
        {
            return false;
        }
    }
}
