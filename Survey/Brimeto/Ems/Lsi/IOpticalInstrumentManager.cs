using System.Threading.Tasks;

using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Lsi
{
    /// <summary>
    /// Drives a total station: the instrument members of IInstrumentManager, and measuring.
    /// </summary>
    public interface IOpticalInstrumentManager : IInstrumentManager
    {
        Task<IOpticalPositionReading> MeasureAsync(OpticalMeasureParam measureParam);
        Task<ReturnCode> CancelMeasureAsync();
    }
}
