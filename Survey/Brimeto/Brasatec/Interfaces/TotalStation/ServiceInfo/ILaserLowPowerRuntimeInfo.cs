/*
 * Service information giving the low-power laser runtime as a TimeSpan.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.ServiceInfo
{
    using System;
    using Brimeto.Brasatec.Interfaces.ServiceInfo;

    public interface ILaserLowPowerRuntimeInfo : IServiceInfo<TimeSpan>
    {
    }
}
