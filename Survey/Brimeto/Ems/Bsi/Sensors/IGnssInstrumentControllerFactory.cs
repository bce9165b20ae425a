namespace Brimeto.Ems.Bsi.Sensors
{
    /// <summary>
    /// Gives the controller of an instrument type; name tells instruments of one type apart.
    /// </summary>
    public interface IGnssInstrumentControllerFactory
    {
        IGnssInstrumentController GetOrCreate(PositionInstrumentType instrumentType, string name);
    }
}
