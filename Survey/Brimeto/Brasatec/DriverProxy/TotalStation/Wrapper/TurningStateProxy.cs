namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// The states of a turn by joystick.
    /// </summary>
    public enum TurningStateProxy
    {
    }
}
