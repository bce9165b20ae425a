/*
 * Carries one service reading, the low-power laser runtime as a TimeSpan, tagged with a fixed
 * ServiceInfoType so consumers of IServiceInfo can tell it apart. The value is set once in the
 * constructor because its setter is private.
 */
using System;
using Brimeto.Brasatec.Interfaces.ServiceInfo;
using Brimeto.Brasatec.Interfaces.TotalStation.ServiceInfo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.ServiceInfo
{
    public class LaserLowPowerRuntimeInfo : IServiceInfo<TimeSpan>, ILaserLowPowerRuntimeInfo
    {
        private TimeSpan m_value;

        public LaserLowPowerRuntimeInfo(TimeSpan value)
        {
            Value = value;
        }

        public ServiceInfoType ServiceInfoType
        {
            get
            {
                return ServiceInfoTypeTotalStation.LaserLowPowerRuntime;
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
