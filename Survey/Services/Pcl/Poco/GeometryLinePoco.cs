/*
 * Describes a line as an ordered list of geometry points. The list is not created here, so Points
 * is null until it is assigned.
 */
using System.Collections.Generic;

namespace Services.Pcl.Poco
{
    public class GeometryLinePoco : GeometryPoco
    {
        #region Constructor

        public GeometryLinePoco()
		{ }
        #endregion
        #region Properties

        public List<GeometryPointPoco> Points { get; set; }
        #endregion
    }
}
