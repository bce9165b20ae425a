/*
 * Declares the three total-station service-info keys, each pairing a laser status interface with a
 * localized name. All three are set in the static constructor before first use.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.ServiceInfo
{
    using Brimeto.Brasatec.Interfaces.ServiceInfo;

    public class ServiceInfoTypeTotalStation : ServiceInfoType
    {
        public static readonly ServiceInfoType<ILaserNeedsServiceInfo> LaserNeedsService;
        public static readonly ServiceInfoType<ILaserLowPowerRuntimeInfo> LaserLowPowerRuntime;
        public static readonly ServiceInfoType<ILaserHighPowerRuntimeInfo> LaserHighPowerRuntime;

        /// <summary>
        /// Private, so no other class can create or derive from this type, and only the three
        /// static keys exist.
        /// </summary>
        private ServiceInfoTypeTotalStation(string name)
            : base(name)
        {
        }

        static ServiceInfoTypeTotalStation()
        {
            LaserNeedsService = new ServiceInfoType<ILaserNeedsServiceInfo>(Strings.LaserNeedsService);
            LaserLowPowerRuntime = new ServiceInfoType<ILaserLowPowerRuntimeInfo>(Strings.LaserLowPowerRuntime);
            LaserHighPowerRuntime = new ServiceInfoType<ILaserHighPowerRuntimeInfo>(Strings.LaserHighPowerRuntime);
        }
    }
}
