using Brimeto.Ems.Cross;

namespace Services.Pcl.Services
{
    /// <summary>
    /// Base of the services: Dispose releases what a service holds through
    /// ReleaseManagedResources, once.
    /// </summary>
    public abstract class ServiceBase : DisposableObject
    {
    }
}
