namespace Brimeto.Brasatec.Interfaces.RadioConfiguration
{
    using System.Collections.Generic;

    /// <summary>
    /// The radio through which the instrument talks to its controller.
    /// </summary>
    public interface IBrasatecRadioConfiguration : IBrasatecInterface
    {
        IEnumerable<RadioMode> ListSupportedRadioModes();

        IRadioConfiguration CreateRadioConfiguration(RadioMode mode);

        IRadioConfiguration GetRadioConfiguration();

        void SetRadioConfiguration(IRadioConfiguration radioConfiguration);
    }
}
