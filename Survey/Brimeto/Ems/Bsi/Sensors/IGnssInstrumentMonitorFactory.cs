namespace Brimeto.Ems.Bsi.Sensors
{
    /// <summary>
    /// Gives the monitor of an instrument type; name tells instruments of one type apart.
    /// </summary>
    public interface IGnssInstrumentMonitorFactory
    {
        IGnssInstrumentMonitor GetOrCreate(PositionMonitorType monitorType, string name);
    }
}
