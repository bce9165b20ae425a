/*
 * Pairs the ServiceRequired key with a settable bool flag, as one entry of a driver's service
 * information.
 */
using Brimeto.Brasatec.Interfaces.ServiceInfo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.ServiceInfo
{
    public class ServiceRequiredInfo : IServiceInfo<bool>
    {
        public ServiceInfoType ServiceInfoType
        {
            get { return ServiceInfoType.ServiceRequired; }
        }

        public bool Value { get; set; }
    }
}
