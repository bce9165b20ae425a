namespace App.Droid.License
{
    /// <summary>
    /// The app's licence: unless the licence server grants it, the app runs in trial mode and its limits apply.
    /// </summary>
    public class LicenseManager
    {
        private static LicenseManager instance;
        private readonly bool licensed;

        private LicenseManager()
        {
            licensed = Licensing.LicenseServer.IsLicensed();
        }

        public static LicenseManager Instance()
        {
            if (instance == null)
            {
                instance = new LicenseManager();
            }
            return instance;
        }

        public bool IsTrialMode
        {
            get { return !licensed; }
        }
    }
}
