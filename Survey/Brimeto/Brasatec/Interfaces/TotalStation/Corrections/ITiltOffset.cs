/*
 * Instrument error giving tilt offsets across and along the telescope.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Corrections
{
    public interface ITiltOffset : IInstrumentError
    {
        double Trunnion { get; }

        double Sighting { get; }
    }
}
