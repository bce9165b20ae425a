using Services.Pcl.Utils;

namespace Services.Pcl.Poco
{
    /// <summary>
    /// A point of a job, with how it was measured: antenna height and offsets for GNSS, and the
    /// station, heights and angles for a total station.
    /// </summary>
    public class PointPoco : GeometryPointPoco
    {
        #region Constructor

        public PointPoco()
        { }
        #endregion
        #region Properties

        public FeatureSourceType SourceType { get; set; }

        public string SolutionType { get; set; }

        public double AntennaHeight { get; set; }

        public double OffsetNorth { get; set; }

        public double OffsetEast { get; set; }

        public double OffsetUp { get; set; }

        public double Azimuth { get; set; }

        public double HA { get; set; }

        public double VA { get; set; }

        public double SD { get; set; }

        public double InstrumentHeight { get; set; }

        public double TargetHeight { get; set; }

        public double CombineScaleFactor { get; set; }

        public string StationName { get; set; }

        public double StationNorth { get; set; }

        public double StationEast { get; set; }

        public double StationElevation { get; set; }
        #endregion
    }
}
