namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    /// <summary>
    /// A managed object that stands for a native one: the bridges hand the native object on and
    /// refuse objects that do not hold one.
    /// </summary>
    public interface IProxyObjectHolder<out T>
    {
        T ProxyObject { get; }

        void UpdateFromProxy();
    }
}
