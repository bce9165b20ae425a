// Stand-in for the vendor SDK runtime (see Brasatec.csproj): the drivers here are managed, so the
// folder of native libraries is only kept.
namespace Brimeto.Brasatec.DriverManagement.Android
{
    public class NativeDependencyLoader
    {
        public static readonly NativeDependencyLoader Instance = new NativeDependencyLoader();

        public string LibDir { get; set; }
    }
}
