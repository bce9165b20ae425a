using System.Threading.Tasks;

using Brimeto.Ems.Definition;

using Services.Pcl.Poco;

namespace Services.Pcl.Interface
{
    /// <summary>
    /// Measuring with the total station.
    /// </summary>
    public interface ITotalStationService : IService
    {
        /// <summary>
        /// The observation (HA, VA, SD), or null when the instrument gives none.
        /// </summary>
        Task<PointPoco> MeasureAsync(OpticalMeasureParam measureParam);

        Task<ReturnCode> CancelMeasureAsync();
    }
}
