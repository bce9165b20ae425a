/*
 * Carries one service reading, the high-power laser runtime as a TimeSpan, tagged with a fixed
 * ServiceInfoType so consumers of IServiceInfo can tell it apart. The value is set once in the
 * constructor because its setter is private.
 */
using System;
using Brimeto.Brasatec.Interfaces.ServiceInfo;
using Brimeto.Brasatec.Interfaces.TotalStation.ServiceInfo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.ServiceInfo
{
    public class LaserHighPowerRuntimeInfo : IServiceInfo<TimeSpan>, ILaserHighPowerRuntimeInfo
    {
        private TimeSpan m_value;

        public LaserHighPowerRuntimeInfo(TimeSpan value)
        {
            Value = value;
        }

        public ServiceInfoType ServiceInfoType
        {
            get
            {
                return ServiceInfoTypeTotalStation.LaserHighPowerRuntime;
            }
        }
        public TimeSpan Value
        {
            get
            {
                return m_value;
            }
            private set
            {
                m_value = value;
            }
        }
    }
}
