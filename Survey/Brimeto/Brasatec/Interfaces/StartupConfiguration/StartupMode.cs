/*
 * Names the startup modes that the startup configuration interface reads and sets.
 */
namespace Brimeto.Brasatec.Interfaces.StartupConfiguration
{
    public enum StartupMode
    {
    }
}
