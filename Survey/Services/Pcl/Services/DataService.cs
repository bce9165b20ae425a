/*
 * Stores and reads a job's survey points and lines as features of the data manager. Reading goes
 * through ServiceMethod.PointToPointPoco, which parses back the invariant strings SavePoint and
 * SaveLine write, so the attribute keys and number formats on both sides must match.
 * ListPointsOfJobAsync pages the points of the data sets chosen by source. GetLine rebuilds a
 * stored line with its length and azimuth. GetDatasetIdBySourceType maps a source to its data set
 * id. GetLine, SavePoint and SaveLine catch every exception, log it, and answer with null or
 * Error_OperationFailed instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Composition;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

using Brimeto.Ems.Base;
using Brimeto.Ems.Cogo;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;
using Brimeto.Ems.Geometries;
using Brimeto.Ems.Lsi;
using Brimeto.Ems.Units;

using Services.Pcl.Interface;
using Services.Pcl.Poco;
using Services.Pcl.Utils;

using Utils.Pcl.Methods;

namespace Services.Pcl.Services
{
    /// <summary>
    /// The points and lines of a job as features of its data sets: a point's attributes under the
    /// PointAttribute keys, a line from its start to its end position with the LineAttribute keys.
    /// </summary>
    [Export(typeof(IDataService)), Shared]
    public class DataService : ServiceBase, IDataService
    {
        /// <summary>
        /// Every method creates, adds and reads features through this one manager.
        /// </summary>
        private readonly IDataManager dataManager;

        [ImportingConstructor]
        public DataService(IDataManager dataManager)
        {
            this.dataManager = dataManager;
        }

        /// <summary>
        /// Points in the order they were stored; a point with no solution passes any solution filter.
        /// </summary>
        public Task<List<PointPoco>> ListPointsOfJobAsync(JobPoco job, ICrs crs, FeatureFlag flag, FeatureSourceType sourceType, int start, int count, SolutionType solutionType = SolutionType.All)
        {
            // Ids of the job's data sets whose source key the sourceType filter contains. They are
            // taken before the task starts, so the job is read on the calling thread.
            var dataSetIds = job.DataSetList.Where(x => sourceType.Contains(x.Key)).Select(x => x.Value).ToList();
            // The data set, geometry and flag tests run on raw features first. The solution filter
            // runs only after conversion, and Skip and Take come last, so start and count page
            // over matching points only: start 20, count 10 gives the 21st to 30th match. The same
            // crs is passed as both system and fallback.
            return Task.Run(() => dataManager.GetFeatures((id, type, flags) => dataSetIds.Contains(id) && type == GeometryType.Point && ServiceMethod.PointTypeContains(flags, flag))
                .Select(x => ServiceMethod.PointToPointPoco(x, crs, crs))
                .Where(x => solutionType.Contains(ServiceMethod.GetSolutionType(x.SolutionType)))
                .Skip(start).Take(count).ToList());
        }

        /// <summary>
        /// Null when no line has the id.
        /// </summary>
        public LinePoco GetLine(int id, ICrs crs, ICrs crsDefault)
        {
            try
            {
                IGeoFeature feature;
                // A failed lookup short-circuits before feature is touched. A feature whose
                // geometry is not a LineString also gives null.
                if (!dataManager.TryGetFeature(id, out feature).IsSuccess() || !(feature.Geometry is LineString))
                {
                    return null;
                }
                // Each vertex becomes a point feature in the line's data set and with its flags,
                // only so that PointToPointPoco fills its grid and geodetic coordinates. These
                // features are never passed to AddFeature.
                var ends = ((LineString)feature.Geometry).Coordinates.Select(c =>
                {
                    var end = dataManager.CreateFeature(feature.DataSetId, feature.Flags);
                    end.Geometry = new Point(c);
                    return ServiceMethod.PointToPointPoco(end, crs, crsDefault);
                }).ToList();
                // Start is the first vertex and end the last, so a one-vertex line has both equal.
                // An empty vertex list throws at ends[0] and ends in the catch.
                var line = new LinePoco
                {
                    Id = id,
                    Name = feature.Attributes[LineAttribute.Name],
                    UpdateTime = feature.UpdatedUtc,
                    StartPosition = ends[0],
                    EndPosition = ends[ends.Count - 1],
                    StartStation = feature.Attributes[LineAttribute.StartStation].DoubleParse(),
                    Interval = feature.Attributes[LineAttribute.Interval].DoubleParse(),
                    Points = new List<PointPoco>()
                };
                Meter length, slopeDistance, heightDifference;
                Degree azimuth;
                double zenith;
                // Length and azimuth come from the grid east, north and elevation of the two ends,
                // straight between them whatever vertices lie in between.
                CogoManager.CalcDistanceAndAzimuth(CogoManager.CreateXYZ(line.StartPosition.East, line.StartPosition.North, line.StartPosition.Elevation),
                    CogoManager.CreateXYZ(line.EndPosition.East, line.EndPosition.North, line.EndPosition.Elevation), out length, out slopeDistance, out azimuth, out heightDifference, out zenith);
                line.Length = length.Value;
                line.Azimuth = azimuth;
                return line;
            }
            catch (Exception ex)
            {
                // Any exception is logged and answered with null, the same as a missing line.
                this.Logger().Error(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// A point given in the grid (isGrid, or its coordinate type) is stored there, with its
        /// geodetic position through the system where it has one; else it is stored geodetic.
        /// </summary>
        public NamePoco SavePoint(PointPoco point, ICrs crs, ICrs crsDefault, bool isGrid)
        {
            try
            {
                var feature = dataManager.CreateFeature(point.DataSetId, point.Flags);
                // isGrid overrides the point's own coordinate type: a point marked geodetic but
                // saved with isGrid true is stored from its North, East and Elevation.
                if (isGrid || point.CoordinateType == CoordinateType.Grid)
                {
                    // The geodetic side stays NaN when there is no system. PointToPointPoco fills
                    // it on reading when latitude is NaN and a system is given then.
                    double latitude = double.NaN, longitude = double.NaN, height = double.NaN;
                    if ((crs ?? crsDefault) != null)
                    {
                        (crs ?? crsDefault).Transform(CoordinateTypes.Grid, point.North, point.East, point.Elevation, CoordinateTypes.Geodetic, out latitude, out longitude, out height);
                    }
                    // X holds north and Y east, the order PointToPointPoco reads back.
                    feature.Geometry = new Point(new CoordinateZ(point.North, point.East, point.Elevation, CoordinateType.Grid, latitude, longitude, height));
                }
                else
                {
                    // Latitude goes in X and longitude in Y. The grid side is computed on each
                    // read.
                    feature.Geometry = new Point(new CoordinateZ(point.Latitude, point.Longitude, point.Height, CoordinateType.Geodetic));
                }
                // An unset TimeStampStart (the DateTime default) is stored as the local time now,
                // as 14 digits: 14:05:09 ends in 140509.
                var attributes = new Dictionary<string, string>
                {
                    { PointAttribute.Name, point.Name },
                    { PointAttribute.Code, point.Code },
                    { PointAttribute.SolutionType, point.SolutionType },
                    { PointAttribute.StationName, point.StationName },
                    { PointAttribute.CreationType, point.PointCreationType.ToString() },
                    { PointAttribute.DateTime, (point.TimeStampStart == default(DateTime) ? DateTime.Now : point.TimeStampStart).ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) },
                };
                // Numbers are written with the round-trip format and invariant culture, so 0.1 is
                // stored as 0.1 with a point separator whatever the device's culture.
                var numbers = new Dictionary<string, double>
                {
                    { PointAttribute.AntennaHeight, point.AntennaHeight },
                    { PointAttribute.OffsetNorth, point.OffsetNorth },
                    { PointAttribute.OffsetEast, point.OffsetEast },
                    { PointAttribute.OffsetUp, point.OffsetUp },
                    { PointAttribute.Azimuth, point.Azimuth },
                    { PointAttribute.HA, point.HA },
                    { PointAttribute.InstrumentHeight, point.InstrumentHeight },
                    { PointAttribute.TargetHeight, point.TargetHeight },
                    { PointAttribute.ScaleFactor, point.CombineScaleFactor },
                    { PointAttribute.StationNorth, point.StationNorth },
                    { PointAttribute.StationEast, point.StationEast },
                    { PointAttribute.StationElevation, point.StationElevation },
                };
                foreach (var number in numbers)
                {
                    // The indexer sets each number key. A key already among the text attributes
                    // would be overwritten rather than throw.
                    attributes[number.Key] = number.Value.ToString("R", CultureInfo.InvariantCulture);
                }
                feature.Attributes = attributes;
                // The result carries AddFeature's return code. Id is read from the feature after
                // AddFeature has run.
                return new NamePoco(dataManager.AddFeature(feature)) { Id = feature.Id, Name = point.Name };
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
                // No id or name is set on failure.
                return new NamePoco(ReturnCode.Error_OperationFailed);
            }
        }

        public NamePoco SaveLine(LinePoco line, int dataSetId)
        {
            try
            {
                var feature = dataManager.CreateFeature(dataSetId, default(FeatureFlag));
                // Only the two ends are stored, both as grid coordinates. GetLine takes the first
                // and last vertex back as start and end.
                feature.Geometry = new LineString(new[] { line.StartPosition, line.EndPosition }
                    .Select(p => (Coordinate)new CoordinateZ(p.North, p.East, p.Elevation, CoordinateType.Grid)).ToList());
                // StartStation and Interval are round-trip invariant strings, parsed back by
                // GetLine.
                feature.Attributes = new Dictionary<string, string>
                {
                    { LineAttribute.Name, line.Name },
                    { LineAttribute.StartStation, line.StartStation.ToString("R", CultureInfo.InvariantCulture) },
                    { LineAttribute.Interval, line.Interval.ToString("R", CultureInfo.InvariantCulture) },
                };
                return new NamePoco(dataManager.AddFeature(feature)) { Id = feature.Id, Name = line.Name };
            }
            catch (Exception ex)
            {
                this.Logger().Error(ex.ToString());
                return new NamePoco(ReturnCode.Error_OperationFailed);
            }
        }

        public int GetDatasetIdBySourceType(FeatureSourceType sourceType, Dictionary<FeatureSourceType, int> dataSetList)
        {
            int id;
            // The result is 0 when the list has no entry for the source. A flag combination such
            // as All is looked up as a key of its own.
            return dataSetList.TryGetValue(sourceType, out id) ? id : 0;
        }
    }
}
