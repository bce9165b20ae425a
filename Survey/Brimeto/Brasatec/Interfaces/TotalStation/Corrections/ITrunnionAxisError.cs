/*
 * Instrument error described by a single trunnion axis angle.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Corrections
{
    public interface ITrunnionAxisError : IInstrumentError
    {
        double Angle { get; }
    }
}
