namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// The target modes of a search.
    /// </summary>
    public enum TargetModeProxy
    {
    }
}
