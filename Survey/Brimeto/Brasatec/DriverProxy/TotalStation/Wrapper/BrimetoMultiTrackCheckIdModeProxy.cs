namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Whether the multi-track target's id is checked.
    /// </summary>
    public enum BrimetoMultiTrackCheckIdModeProxy
    {
        DONT_CHECK = 0,
        TMT_CHECK = 1
    }
}
