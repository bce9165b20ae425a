using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.ServiceInfo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.ServiceInfo
{
    /// <summary>
    /// Base for drivers that read the instrument's service information; subclasses list what
    /// the instrument reports.
    /// </summary>
    public abstract class BrasatecServiceInfoBase : IBrasatecServiceInfo
    {
        public InterfaceType InterfaceType => InterfaceType.ServiceInfo;

        protected abstract IEnumerable<IServiceInfo> ServiceInfos { get; }

        public T GetServiceInfo<T>(ServiceInfoType<T> type) where T : class, IServiceInfo
        {
            // Keys are compared by reference; null when the instrument does not report that kind.
            return ServiceInfos.FirstOrDefault(info => info.ServiceInfoType == type) as T;
        }
    }
}
