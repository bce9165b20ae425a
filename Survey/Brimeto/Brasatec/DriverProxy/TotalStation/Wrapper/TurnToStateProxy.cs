namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// The states of a turn of the servo.
    /// </summary>
    public enum TurnToStateProxy
    {
    }
}
