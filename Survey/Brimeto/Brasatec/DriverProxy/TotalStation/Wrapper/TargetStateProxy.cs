namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// The state of a target as the native driver reports it.
    /// </summary>
    public enum TargetStateProxy
    {
    }
}
