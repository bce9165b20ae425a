namespace Brimeto.Ems.Bsi.Sensors
{
    /// <summary>
    /// Gives the monitor of a total-station type; name tells instruments of one type apart.
    /// </summary>
    public interface IOpticalInstrumentMonitorFactory
    {
        IOpticalInstrumentMonitor GetOrCreate(PositionMonitorType monitorType, string name);
    }
}
