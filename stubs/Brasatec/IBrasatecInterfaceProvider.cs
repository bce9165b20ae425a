// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
namespace Brimeto.Brasatec
{
    /// <summary>
    /// Hands out the interfaces of a sensor; null when the sensor lacks one.
    /// </summary>
    public interface IBrasatecInterfaceProvider
    {
        T GetInterface<T>() where T : class, IBrasatecInterface;
    }
}
