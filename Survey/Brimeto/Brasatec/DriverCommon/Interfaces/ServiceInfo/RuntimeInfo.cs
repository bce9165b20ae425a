/*
 * Pairs the Runtime key with a settable TimeSpan value, as one entry of a driver's service
 * information.
 */
using System;
using Brimeto.Brasatec.Interfaces.ServiceInfo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.ServiceInfo
{
    public class RuntimeInfo : IServiceInfo<TimeSpan>
    {
        public ServiceInfoType ServiceInfoType
        {
            get { return ServiceInfoType.Runtime; }
        }

        public TimeSpan Value { get; set; }
    }
}
