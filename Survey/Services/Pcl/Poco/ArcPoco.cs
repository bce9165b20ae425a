/*
 * Carries an arc's defining points, its type, its left or right direction and its relation to the
 * chord, plus interval, start station and length values, on top of the centre, radius and angles
 * it inherits. It is a plain data holder and derives none of these values from the others.
 */
using Brimeto.Ems.Definition;

using Services.Pcl.Utils;

namespace Services.Pcl.Poco
{
    public class ArcPoco : GeometryArcPoco
    {
        #region Constructor

        public ArcPoco()
        {}
        #endregion
        #region Properties

        public PointPoco StartPoint { get; set; }

        public PointPoco EndPoint { get; set; }

        public PointPoco CenterPoint { get; set; }

        public PointPoco ArcPoint { get; set; }

        /// <summary>
        /// The type of arc
        /// </summary>
        public ArcType ArcType { get; set; }

        /// <summary>
        /// Get and set the left or right direction
        /// </summary>
		public LineDirection Direction { get; set; }

        public ArcCenterLiesAtChord ArcCenterLiesAtChord { get; set; }

        public double Interval { get; set; }

        public double StartStation { get; set; }

        public double Length { get; set; }

        #endregion
    }
}
