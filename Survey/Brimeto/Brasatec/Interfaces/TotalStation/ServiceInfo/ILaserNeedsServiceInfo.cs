/*
 * Service information giving a boolean on whether the laser needs service.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.ServiceInfo
{
    using Brimeto.Brasatec.Interfaces.ServiceInfo;

    public interface ILaserNeedsServiceInfo : IServiceInfo<bool>
    {
    }
}
