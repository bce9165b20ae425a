/*
 * Adds a typed value to a piece of service information.
 */
namespace Brimeto.Brasatec.Interfaces.ServiceInfo
{
    public interface IServiceInfo<T> : IServiceInfo
    {
        T Value { get; }
    }
}
