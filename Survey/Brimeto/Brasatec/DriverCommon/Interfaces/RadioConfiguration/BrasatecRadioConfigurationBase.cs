/*
 * Abstract base for radio drivers. It fixes InterfaceType to RadioConfiguration and leaves to the
 * subclass listing the modes, making a configuration for a mode, and reading and writing the
 * current configuration.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.RadioConfiguration;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.RadioConfiguration
{
    /// <summary>
    /// Base for drivers of the instrument's radio.
    /// </summary>
    public abstract class BrasatecRadioConfigurationBase : IBrasatecRadioConfiguration
    {
        public InterfaceType InterfaceType => InterfaceType.RadioConfiguration;

        public abstract IEnumerable<RadioMode> ListSupportedRadioModes();

        public abstract IRadioConfiguration CreateRadioConfiguration(RadioMode mode);

        public abstract IRadioConfiguration GetRadioConfiguration();

        public abstract void SetRadioConfiguration(IRadioConfiguration radioConfiguration);
    }
}
