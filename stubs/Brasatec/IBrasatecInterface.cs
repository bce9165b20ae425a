// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
namespace Brimeto.Brasatec
{
    /// <summary>
    /// An interface that a sensor offers, known by its key.
    /// </summary>
    public interface IBrasatecInterface
    {
        InterfaceType InterfaceType { get; }
    }
}
