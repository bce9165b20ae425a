/*
 * Describes a polygon as a list of geometry points. Points starts null, and nothing here closes
 * the ring or checks the point count.
 */
using System.Collections.Generic;

using Brimeto.Ems.Definition;

namespace Services.Pcl.Poco
{
    public class GeometryPolygonPoco : GeometryPoco
    {
        #region Constructor

        public GeometryPolygonPoco()
		{ }
        #endregion
        #region Properties

        public List<GeometryPointPoco> Points { get; set; }
        #endregion
    }
}
