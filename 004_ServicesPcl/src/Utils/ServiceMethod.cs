using System;
using System.Globalization;

using Brimeto.Ems;
using Brimeto.Ems.Definition;

using Services.Pcl.Gnss;

namespace Services.Pcl.Utils
{
    /// <summary>
    /// Helpers of the services: stored values as JSON, distance compares within a tolerance,
    /// solution and point types, and the names under which records are stored.
    /// </summary>
    public static class ServiceMethod
    {
        /// <summary>
        /// Distances closer than this, in metres, are equal.
        /// </summary>
        private const double DistanceTolerance = 0.0001;

        #region JSON

        public static string SerialContent<T>(T content)
        {
            return PlatBase.JsonNetSerializer.Serialize(content);
        }

        public static T DeserialContent<T>(string content)
        {
            return PlatBase.JsonNetSerializer.Deserialize<T>(content);
        }
        #endregion
        #region Distance compares

        public static bool IsDistanceEqual(double a, double b)
        {
            return Math.Abs(a - b) < DistanceTolerance;
        }

        public static bool IsDistanceLessThan(double a, double b)
        {
            return a < b - DistanceTolerance;
        }

        public static bool IsDistanceLessThanOrEqual(double a, double b)
        {
            return a < b + DistanceTolerance;
        }

        public static bool IsDistanceLargerThan(double a, double b)
        {
            return a > b + DistanceTolerance;
        }

        public static bool IsDistanceLargerThanOrEqual(double a, double b)
        {
            return a > b - DistanceTolerance;
        }
        #endregion
        #region Types

        /// <summary>
        /// The solution type named by a stored solution: its own name in any case, the receiver's
        /// names, or the short codes of SolutionTypeStr. Anything else is None.
        /// </summary>
        public static SolutionType GetSolutionType(string solution)
        {
            SolutionType type;
            if (Enum.TryParse(solution, true, out type) && Enum.IsDefined(typeof(SolutionType), type))
            {
                return type;
            }
            string s = (solution ?? string.Empty).ToLowerInvariant();
            if (s == SolutionTypeStr.auto || s == "autonomous")
            {
                return SolutionType.Auto;
            }
            if (s == SolutionTypeStr.floatType)
            {
                return SolutionType.RTKFloat;
            }
            if (s == SolutionTypeStr.differential || s == SolutionTypeStr.dgps)
            {
                return SolutionType.Differential;
            }
            if (s == SolutionTypeStr.rtkFixed || s == SolutionTypeStr.hdRtk || s == "hdrtk")
            {
                return SolutionType.RtkFixed;
            }
            return SolutionType.None;
        }

        /// <summary>
        /// True when a point of the given flags is one of the kinds in filter.
        /// </summary>
        public static bool PointTypeContains(FeatureFlag flags, FeatureFlag filter)
        {
            return (flags & filter) != 0;
        }
        #endregion
        #region Record names

        /// <summary>
        /// A record is stored under a name made of what sets it apart, so that the same base,
        /// antenna, station or target is found again, whenever it was stored.
        /// </summary>
        public static string GetReferenceStationRecordName(this ReferenceStation record)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}_{1}_{2}_{3}", record.ID, record.Latitude, record.Longtitude, record.Height);
        }

        public static string GetAntennaRecordName(this AntennaRecord record)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}_{1}_{2}_{3}", record.ReceiverSerialNumber, record.AntennaType, record.AntennaMeasurementMethod, record.MeasureHeight);
        }

        public static string GetStationRecordName(this StationRecord record)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}_{1}_{2}_{3}_{4}", record.TotalStationSerialNumber, record.StationName, record.TheodoliteHeight, record.BacksightName, record.Azimuth);
        }

        public static string GetTargetRecordName(this TargetRecord record)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}_{1}_{2}_{3}", record.TotalStationSerialNumber, record.PrismType, record.PrismConstant, record.TargetHeight);
        }
        #endregion
    }
}
