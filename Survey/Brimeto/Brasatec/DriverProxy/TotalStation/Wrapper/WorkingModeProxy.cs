namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// The working modes of an advanced prism.
    /// </summary>
    public enum WorkingModeProxy
    {
    }
}
