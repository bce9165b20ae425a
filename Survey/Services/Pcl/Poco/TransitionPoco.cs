/*
 * Extends the transition geometry with a start point in PointPoco form, plus interval and start
 * station values. It holds data only.
 */
using Brimeto.Ems.Definition;

namespace Services.Pcl.Poco
{
    public class TransitionPoco :  GeometryTransitionPoco
    {
        #region Constructor

        public TransitionPoco()
		{}
        #endregion
        #region Properties

        public PointPoco StartPoint { get; set; }

        public double Interval { get; set; }

        public double StartStation { get; set; }
        #endregion
    }
}
