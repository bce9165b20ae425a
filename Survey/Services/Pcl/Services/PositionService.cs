using System.Composition;

using Brimeto.Ems.Lsi;
using Brimeto.Ems.Lsl;

using Services.Pcl.Interface;

namespace Services.Pcl.Services
{
    /// <summary>
    /// Sets the coordinate system on the position manager's transformation filter.
    /// </summary>
    [Export(typeof(IPositionService)), Shared]
    public class PositionService : ServiceBase, IPositionService
    {
        private readonly PositionTranformationFilter transformationFilter;

        [ImportingConstructor]
        public PositionService(PositionTranformationFilter transformationFilter)
        {
            this.transformationFilter = transformationFilter;
        }

        /// <summary>
        /// Grid positions are given in the system, the others in the UTM zone of their longitude.
        /// </summary>
        public void SetSpatialReference(ICrs crs, bool isGrid)
        {
            transformationFilter.Srid = isGrid && crs != null ? crs.Id : 0;
        }
    }
}
