using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.StartupConfiguration;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.StartupConfiguration
{
    /// <summary>
    /// Base for drivers that set how the instrument starts up.
    /// </summary>
    public abstract class BrasatecStartupConfigurationBase : IBrasatecStartupConfiguration
    {
        public InterfaceType InterfaceType => InterfaceType.StartupConfiguration;

        public abstract IEnumerable<StartupMode> ListSupportedStartupModes();

        public abstract StartupMode GetStartupMode();

        public abstract void SetStartupMode(StartupMode startupMode);
    }
}
