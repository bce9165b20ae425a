// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// What a sensor connects with; a communicator is one.
    /// </summary>
    public interface IConnectionParameter
    {
    }
}
