namespace Brimeto.Ems.Bsi.Sensors
{
    /// <summary>
    /// Gives the controller of a total-station type; name tells instruments of one type apart.
    /// </summary>
    public interface IOpticalInstrumentControllerFactory
    {
        IOpticalInstrumentController GetOrCreate(PositionInstrumentType instrumentType, string name);
    }
}
