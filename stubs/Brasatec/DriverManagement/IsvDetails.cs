// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
namespace Brimeto.Brasatec.DriverManagement
{
    /// <summary>
    /// The application that asks for drivers: its name and the id the licence service knows it by.
    /// Developer is the SDK's developer mode, which asks the licence service nothing. It is the
    /// licence that the drivers found are created with.
    /// </summary>
    public class IsvDetails : IApplicationLicense
    {
        public static readonly IsvDetails Developer = new IsvDetails("Developer", null);

        public IsvDetails(string applicationName, string applicationId)
        {
            ApplicationName = applicationName;
            ApplicationId = applicationId;
        }

        public string ApplicationName { get; private set; }

        public string ApplicationId { get; private set; }
    }
}
