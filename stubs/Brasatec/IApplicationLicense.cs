// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
namespace Brimeto.Brasatec
{
    /// <summary>
    /// The licence of the application that a driver is created for.
    /// </summary>
    public interface IApplicationLicense
    {
    }
}
