namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// The views a search covers.
    /// </summary>
    public enum SearchViewProxy
    {
        HorizontalAndAngular = 0,
        HorizontalAndVertical = 1
    }
}
