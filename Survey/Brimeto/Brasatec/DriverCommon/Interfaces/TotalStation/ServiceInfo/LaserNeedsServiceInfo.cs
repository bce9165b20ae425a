/*
 * Carries one yes-or-no service reading, whether the laser needs service, tagged with a fixed
 * ServiceInfoType. The flag is set once in the constructor and cannot change afterwards because
 * its setter is private.
 */
using Brimeto.Brasatec.Interfaces.ServiceInfo;
using Brimeto.Brasatec.Interfaces.TotalStation.ServiceInfo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.ServiceInfo
{
    public class LaserNeedsServiceInfo : IServiceInfo<bool>, ILaserNeedsServiceInfo
    {
        private bool m_value;

        public LaserNeedsServiceInfo(bool value)
        {
            Value = value;
        }

        public ServiceInfoType ServiceInfoType
        {
            get
            {
                return ServiceInfoTypeTotalStation.LaserNeedsService;
            }
        }
        public bool Value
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
