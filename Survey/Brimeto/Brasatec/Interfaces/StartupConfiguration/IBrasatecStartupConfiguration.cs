/*
 * Reads and sets the instrument's startup mode; ListSupportedStartupModes gives the values that a
 * caller can pass to SetStartupMode.
 */
namespace Brimeto.Brasatec.Interfaces.StartupConfiguration
{
    using System.Collections.Generic;

    /// <summary>
    /// How the instrument starts up.
    /// </summary>
    public interface IBrasatecStartupConfiguration : IBrasatecInterface
    {
        IEnumerable<StartupMode> ListSupportedStartupModes();

        StartupMode GetStartupMode();

        void SetStartupMode(StartupMode startupMode);
    }
}
