namespace Brimeto.Brasatec.Interfaces.Tilt
{
    /// <summary>
    /// Switches the instrument's tilt compensator on and off.
    /// </summary>
    public interface IBrasatecTiltCompensator : IBrasatecInterface
    {
        bool IsCompensatorEnabled { get; }

        void EnableCompensator();

        void DisableCompensator();
    }
}
