/*
 * Describes a circle by its centre point and radius on top of the common geometry fields. It holds
 * data only.
 */
using Brimeto.Ems.Definition;

namespace Services.Pcl.Poco
{
    public class GeometryCirclePoco : GeometryPoco
    {
        #region Constructor

        public GeometryCirclePoco()
		{}
        #endregion
        #region Properties

        public GeometryPointPoco Center { get; set; }

        public double Radius { get; set; }

        #endregion
    }
}
