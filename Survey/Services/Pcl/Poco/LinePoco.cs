using System.Collections.Generic;

using Brimeto.Ems.Units;

namespace Services.Pcl.Poco
{
    /// <summary>
    /// A straight line to stake out, from StartPosition to EndPosition, with its stations every
    /// Interval from StartStation in Points.
    /// </summary>
    public class LinePoco : NamePoco
    {
        #region Constructor

        public LinePoco()
        { }
        #endregion
        #region Properties

        public PointPoco StartPosition { get; set; }

        public PointPoco EndPosition { get; set; }

        public double StartStation { get; set; }

        public double Interval { get; set; }

        public double Length { get; set; }

        public Degree Azimuth { get; set; }

        public List<PointPoco> Points { get; set; }
        #endregion
    }
}
