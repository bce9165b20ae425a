/*
 * Pairs the NextServiceDate key with a settable DateTime value, as one entry of a driver's service
 * information.
 */
using System;
using Brimeto.Brasatec.Interfaces.ServiceInfo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.ServiceInfo
{
    public class NextServiceDateInfo : IServiceInfo<DateTime>
    {
        public ServiceInfoType ServiceInfoType
        {
            get { return ServiceInfoType.NextServiceDate; }
        }

        public DateTime Value { get; set; }
    }
}
