namespace Brimeto.Brasatec.Interfaces.ServiceInfo
{
    /// <summary>
    /// The service state of the instrument: whether it needs service, when, and its run times.
    /// </summary>
    public interface IBrasatecServiceInfo : IBrasatecInterface
    {
        T GetServiceInfo<T>(ServiceInfoType<T> type) where T : class, IServiceInfo;
    }
}
