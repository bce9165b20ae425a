using System.Reflection;
using Brimeto.Brasatec.DriverProxy.TotalStation.Android.Bridge;
using TotalStationBridge;

[assembly: LibraryName("Brimeto.Brasatec.CSWrapped.TotalStation")]

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Android.Bridge
{
    /// <summary>
    /// The total-station driver that a driver manager finds in this assembly: it serves its
    /// sensors through the native library that the assembly names.
    /// </summary>
    public class TotalStationDriver : ProxyTotalStationDriver
    {
        public TotalStationDriver(IApplicationLicense license)
            : base(license, typeof(TotalStationDriver).Assembly.GetCustomAttribute<LibraryNameAttribute>().Value, new string[0])
        {
        }
    }
}
