using System.Composition;
using System.Threading.Tasks;

using Brimeto.Ems.Definition;
using Brimeto.Ems.Lsi;
using Brimeto.Ems.Units;

using Services.Pcl.Interface;
using Services.Pcl.Poco;

namespace Services.Pcl.Services
{
    /// <summary>
    /// Measures through the optical instrument manager; a reading is handed on as the observation
    /// of a point, its angles in degrees as the points keep them.
    /// </summary>
    [Export(typeof(ITotalStationService)), Shared]
    public class TotalStationService : ServiceBase, ITotalStationService
    {
        private readonly IOpticalInstrumentManager instrumentManager;

        [ImportingConstructor]
        public TotalStationService(IOpticalInstrumentManager instrumentManager)
        {
            this.instrumentManager = instrumentManager;
        }

        public async Task<PointPoco> MeasureAsync(OpticalMeasureParam measureParam)
        {
            var reading = await instrumentManager.MeasureAsync(measureParam);
            return reading == null ? null : new PointPoco { HA = reading.HorizontalAngle.ToDegree(), VA = reading.VerticalAngle.ToDegree(), SD = reading.SlopeDistance };
        }

        public Task<ReturnCode> CancelMeasureAsync()
        {
            return instrumentManager.CancelMeasureAsync();
        }
    }
}
