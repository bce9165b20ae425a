/*
 * Describes a transition segment by its type, its left or right direction, its start and end
 * points, its azimuth, its length and the radius at each end. No value is derived from another. It
 * holds data only and is the base of TransitionPoco.
 */
using Brimeto.Ems.Definition;

namespace Services.Pcl.Poco
{
    public class GeometryTransitionPoco : GeometryPoco
    {
        #region Constructor

        public GeometryTransitionPoco()
		{}
        #endregion
        #region Properties

        public TransitionType TransitionType { get; set; }

        public LineDirection Direction { get; set; }

        public GeometryPointPoco StartPointGeometry { get; set; }

        public GeometryPointPoco EndPointGeometry { get; set; }

        public double Azimuth { get; set; }

        public double Length { get; set; }

        public double StartRadius { get; set; }

        public double EndRadius { get; set; }

        #endregion
    }
}
