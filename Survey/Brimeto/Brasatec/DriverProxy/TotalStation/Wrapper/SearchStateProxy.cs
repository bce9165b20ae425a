namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// The states of a search: a single search runs or stops, a multi-target search is online or offline.
    /// </summary>
    public enum SearchStateProxy
    {
        Running = 0,
        Stopped = 1,
        Online = 2,
        Offline = 3
    }
}
