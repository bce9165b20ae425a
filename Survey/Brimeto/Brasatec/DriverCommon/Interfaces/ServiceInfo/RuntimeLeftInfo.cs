/*
 * Pairs the RuntimeLeft key with a settable TimeSpan value; the key, not the value type, sets it
 * apart from RuntimeInfo.
 */
using System;
using Brimeto.Brasatec.Interfaces.ServiceInfo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.ServiceInfo
{
    public class RuntimeLeftInfo : IServiceInfo<TimeSpan>
    {
        public ServiceInfoType ServiceInfoType
        {
            get { return ServiceInfoType.RuntimeLeft; }
        }

        public TimeSpan Value { get; set; }
    }
}
