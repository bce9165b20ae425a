namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

    /// <summary>
    /// Reads the instrument errors that the instrument corrects its observations for.
    /// </summary>
    public interface IBrasatecCorrectionValues : IBrasatecInterface
    {
        TInstrumentError GetError<TInstrumentError>() where TInstrumentError : IInstrumentError;
    }
}
