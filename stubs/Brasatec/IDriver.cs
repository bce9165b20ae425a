// Stand-in for the vendor SDK runtime (see Brasatec.csproj).
namespace Brimeto.Brasatec
{
    /// <summary>
    /// A driver found in a registered driver assembly; it creates the sensors it drives.
    /// </summary>
    public interface IDriver
    {
        ISensor CreateSensor();

        void RemoveSensor(ISensor sensor);
    }
}
