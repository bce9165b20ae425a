/*
 * Holds the known and measured backsight points together with the height, measurement type and
 * error results of one backsight check.
 */
using Services.Pcl.Poco;
using Brimeto.Ems.Definition;

namespace Services.Pcl.Utils
{
    public class Backsight
    {
        public PointPoco BacksightPoint { get; set; }

        public PointPoco BacksightPointMeasured { get; set; }

        public double BacksightHeight { get; set; }

        public MeasurementType MeasurementType { get; set; }

        /// <summary>
        /// HasError is set on its own, separate from the error values, and nothing here compares
        /// those values to any limit.
        /// </summary>
        public bool HasError { get; set; }

        public double HDError { get; set; }

        public double VDError { get; set; }

        public double DeltaNorth { get; set; }

        public double DeltaEast { get; set; }

        public double CoordinateDistanceError { get; set; }

        public string TargetRecordName { get; set; }
    }
}
