namespace Brimeto.Brasatec.Interfaces.ServiceInfo
{
    /// <summary>
    /// A service information key typed by the information that it names.
    /// </summary>
    public class ServiceInfoType<TServiceInfo> : ServiceInfoType
        where TServiceInfo : IServiceInfo
    {
        public ServiceInfoType(string name)
            : base(name)
        {
        }
    }
}
