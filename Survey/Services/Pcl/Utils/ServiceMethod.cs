using System;
using System.Collections.Generic;
using System.Globalization;

using Brimeto.Ems;
using Brimeto.Ems.Base;
using Brimeto.Ems.Cogo;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Geometries;
using Brimeto.Ems.Lsi;

using Services.Pcl.Gnss;
using Services.Pcl.Poco;

using Utils.Pcl.Methods;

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

        /// <summary>
        /// The value stored under the key; a key with none gets the default, which is stored.
        /// </summary>
        public static T GetOrAddSetting<T>(this IConfigureManager configManager, string key, T defaultValue)
        {
            string content;
            if (configManager.TryGetValue(key, out content).IsSuccess())
            {
                return DeserialContent<T>(content);
            }
            configManager.Add(key, SerialContent(defaultValue));
            return defaultValue;
        }

        /// <summary>
        /// Stores the value under the key, added when the key is new.
        /// </summary>
        public static ReturnCode SaveSetting<T>(this IConfigureManager configManager, string key, T value)
        {
            string content;
            return configManager.TryGetValue(key, out content).IsSuccess()
                ? configManager.Update(key, SerialContent(value))
                : configManager.Add(key, SerialContent(value));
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
        /// True when a point of the given flags is one of the kinds in filter; every point, a
        /// normal one of no kind too, is one of all kinds.
        /// </summary>
        public static bool PointTypeContains(FeatureFlag flags, FeatureFlag filter)
        {
            return filter == FeatureFlag.All || (flags & filter) != 0;
        }
        #endregion
        #region Conversions

        /// <summary>
        /// A stored point feature as a point poco: its coordinates (geodetic X latitude, Y
        /// longitude; grid X north, Y east), the other side of them through the coordinate system
        /// (crs, else crsDefault) where one is given, and the attributes the poco holds. Null when
        /// the feature is no point.
        /// </summary>
        public static PointPoco PointToPointPoco(IGeoFeature feature, ICrs crs, ICrs crsDefault)
        {
            var point = feature == null ? null : feature.Geometry as Point;
            if (point == null || point.Coordinate == null)
            {
                return null;
            }
            var c = point.Coordinate;
            var cz = c as CoordinateZ;
            double z = cz == null ? double.NaN : cz.Z;
            var poco = new PointPoco
            {
                Id = feature.Id,
                DataSetId = feature.DataSetId,
                Flags = feature.Flags,
                UpdateTime = feature.UpdatedUtc,
                CoordinateType = c.CoordinateType,
            };
            crs = crs ?? crsDefault;
            double n, e, h;
            if (c.CoordinateType == CoordinateType.Geodetic)
            {
                poco.Latitude = c.X;
                poco.Longitude = c.Y;
                poco.Height = z;
                if (crs != null && crs.Transform(CoordinateTypes.Geodetic, c.X, c.Y, z, CoordinateTypes.Grid, out n, out e, out h))
                {
                    poco.North = n;
                    poco.East = e;
                    poco.Elevation = h;
                }
            }
            else
            {
                poco.North = c.X;
                poco.East = c.Y;
                poco.Elevation = z;
                poco.Latitude = c.Latitude;
                poco.Longitude = c.Longitude;
                poco.Height = cz == null ? double.NaN : cz.Height;
                if (double.IsNaN(c.Latitude) && crs != null && crs.Transform(CoordinateTypes.Grid, c.X, c.Y, z, CoordinateTypes.Geodetic, out n, out e, out h))
                {
                    poco.Latitude = n;
                    poco.Longitude = e;
                    poco.Height = h;
                }
            }

            var attrs = feature.Attributes ?? new Dictionary<string, string>();
            Func<string, string, string> text = (key, other) => attrs.ContainsKey(key) ? attrs[key] : other;
            Func<string, double, double> number = (key, other) => attrs.ContainsKey(key) ? attrs[key].DoubleParse() : other;
            poco.Name = text(PointAttribute.Name, poco.Name);
            poco.Code = text(PointAttribute.Code, poco.Code);
            poco.SolutionType = text(PointAttribute.SolutionType, poco.SolutionType);
            poco.StationName = text(PointAttribute.StationName, poco.StationName);
            PointCreationType creationType;
            if (Enum.TryParse(text(PointAttribute.CreationType, string.Empty), out creationType))
            {
                poco.PointCreationType = creationType;
            }
            DateTime time;
            if (DateTime.TryParseExact(text(PointAttribute.DateTime, string.Empty), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
            {
                poco.TimeStampStart = time;
            }
            if (DateTime.TryParseExact(text(PointAttribute.DateTimeEnd, string.Empty), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
            {
                poco.TimeStampEnd = time;
            }
            poco.AntennaHeight = number(PointAttribute.AntennaHeight, poco.AntennaHeight);
            poco.OffsetNorth = number(PointAttribute.OffsetNorth, poco.OffsetNorth);
            poco.OffsetEast = number(PointAttribute.OffsetEast, poco.OffsetEast);
            poco.OffsetUp = number(PointAttribute.OffsetUp, poco.OffsetUp);
            poco.Azimuth = number(PointAttribute.Azimuth, poco.Azimuth);
            poco.HA = number(PointAttribute.HA, poco.HA);
            poco.InstrumentHeight = number(PointAttribute.InstrumentHeight, poco.InstrumentHeight);
            poco.TargetHeight = number(PointAttribute.TargetHeight, poco.TargetHeight);
            poco.CombineScaleFactor = number(PointAttribute.ScaleFactor, poco.CombineScaleFactor);
            poco.StationNorth = number(PointAttribute.StationNorth, poco.StationNorth);
            poco.StationEast = number(PointAttribute.StationEast, poco.StationEast);
            poco.StationElevation = number(PointAttribute.StationElevation, poco.StationElevation);
            poco.ECEFX = number(PointAttribute.ECEFX, poco.ECEFX);
            poco.ECEFY = number(PointAttribute.ECEFY, poco.ECEFY);
            poco.ECEFZ = number(PointAttribute.ECEFZ, poco.ECEFZ);
            return poco;
        }

        /// <summary>
        /// The transition of a poco for the cogo maths, from its start point: in the grid as it
        /// is, or from geodetic through crs. Null when it cannot be placed.
        /// </summary>
        public static Transition TransitionPocoToTransition(TransitionPoco transitionPoco, bool isGrid, ICrs crs)
        {
            var start = transitionPoco.StartPoint;
            if (start == null)
            {
                return null;
            }
            double n = start.North, e = start.East, h;
            if (!isGrid && (crs == null || !crs.Transform(CoordinateTypes.Geodetic, start.Latitude, start.Longitude, start.Height, CoordinateTypes.Grid, out n, out e, out h)))
            {
                return null;
            }
            return new Transition
            {
                TransitionType = transitionPoco.TransitionType,
                Direction = transitionPoco.Direction,
                Start = new Coordinate(n, e, CoordinateType.NEE),
                Azimuth = transitionPoco.Azimuth,
                Length = transitionPoco.Length,
                StartRadius = transitionPoco.StartRadius,
                EndRadius = transitionPoco.EndRadius,
            };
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
