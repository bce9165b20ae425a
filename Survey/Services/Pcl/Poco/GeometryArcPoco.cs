/*
 * Adds a centre point, radius, start angle and end angle to the common geometry fields. ArcPoco
 * extends it with defining points and stationing.
 */
using Brimeto.Ems.Definition;

namespace Services.Pcl.Poco
{
    public class GeometryArcPoco : GeometryPoco
    {
        #region Constructor

        public GeometryArcPoco()
		{}
        #endregion
        #region Properties

        public GeometryPointPoco Center { get; set; }

        public double Radius { get; set; }

        public double StartAngle { get; set; }

        public double EndAngle { get; set; }
        #endregion
    }
}
