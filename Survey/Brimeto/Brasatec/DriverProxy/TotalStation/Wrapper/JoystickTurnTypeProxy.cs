namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// How joystick input turns the instrument: freely or in fixed preset steps.
    /// </summary>
    public enum JoystickTurnTypeProxy
    {
        /// <summary>
        /// Joystick variable direction (/360° target lock).
        /// </summary>
        JTT_VariableDirection = 0,
        /// <summary>
        /// Joystick direction presets (/360° target lock)
        /// </summary>
        JTT_PresetDirection = 1
    }
}
