namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// The features a turn of the servo can use.
    /// </summary>
    public enum TurnToFeatureTypeProxy
    {
    }
}
