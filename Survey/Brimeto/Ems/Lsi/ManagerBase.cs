using Brimeto.Ems.Cross;

namespace Brimeto.Ems.Lsi
{
    /// <summary>
    /// Base of the managers: a unique Uid per instance, a Tag for the caller, and release of
    /// resources on Dispose through ReleaseManagedResources.
    /// </summary>
    public abstract class ManagerBase : DisposableObject, IManager
    {
        public object Tag { get; set; }

        public string Uid { get; } = Uuid.NewUuid();
    }
}
