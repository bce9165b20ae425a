using Brimeto.Ems.Bsi.Device;

namespace Services.Pcl.Interface
{
    /// <summary>
    /// The series of the GNSS receiver in use.
    /// </summary>
    public interface IInstrumentService : IService
    {
        InstrumentSeries CurrentInstrumentSerie { get; }
    }
}
