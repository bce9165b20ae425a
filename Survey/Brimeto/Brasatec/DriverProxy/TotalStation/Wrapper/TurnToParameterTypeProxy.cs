namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// The kinds of parameter a turn of the servo takes.
    /// </summary>
    public enum TurnToParameterTypeProxy
    {
    }
}
