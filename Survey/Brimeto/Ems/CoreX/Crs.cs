/*
 * Converts coordinates along a chain of five frames: WGS84 geodetic, WGS84 geocentric, local
 * geocentric, local geodetic and the projected grid. RecreateTransformer, run by the constructor,
 * builds the datum shift and the Transverse Mercator projection as ProjNET transforms. Transform
 * walks the chain one frame at a time with these and its own ellipsoid conversions, adding the
 * plane and vertical adjustments at the grid end. CombinedFactor measures scale by transforming
 * two nearby points, and the computed local-site ground factor is built on it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Brimeto.Ems.Cross;
using Brimeto.Ems.Lsi;
using Newtonsoft.Json;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

using LsiDatum = Brimeto.Ems.Lsi.Datum;
using LsiEllipsoid = Brimeto.Ems.Lsi.Ellipsoid;
using Projection = Brimeto.Ems.Lsi.Projection;

namespace Brimeto.Ems.CoreX
{
    /// <summary>
    /// A coordinate reference system: WGS84 (ITRF2008 taken as WGS84), the local datum, its
    /// projection (through ProjNET), then the grid's plane and vertical adjustments. A system that
    /// needs a geodata grid cannot transform. The JSON of the named parts is the system's bytes.
    /// </summary>
    [Code(Developers.Peter)]
    [JsonObject(MemberSerialization.OptIn)]
    internal sealed class Crs : ICrs
    {
        /// <summary>
        /// Positions in the chain; Transform moves one index at a time, and each edge is named by
        /// the lower of its two nodes.
        /// </summary>
        private const int Wgs84Llh = 0, Wgs84Xyz = 1, LocalXyz = 2, LocalLlh = 3, ProjectedGrid = 4;

        /// <summary>
        /// Used for the edge between the two WGS84 nodes; the local edge uses the datum's own
        /// ellipsoid.
        /// </summary>
        internal static readonly LsiEllipsoid Wgs84Ellipsoid = new LsiEllipsoid
        {
            Name = "WGS 1984", EllipsoidEPSG = 7030, SemiMajorAxis = 6378137, SemiMinorAxis = 6356752.314245179
        };

        private static readonly CoordinateSystemFactory systemFactory = new CoordinateSystemFactory();
        private static readonly CoordinateTransformationFactory transformFactory = new CoordinateTransformationFactory();

        /// <summary>
        /// The parameters of each projection type, named as ProjNET names them.
        /// </summary>
        internal static readonly Dictionary<ProjectionTypes, IReadOnlyList<ProjParamDesc>> ParamDescs = new Dictionary<ProjectionTypes, IReadOnlyList<ProjParamDesc>>
        {
            { ProjectionTypes.None, new ProjParamDesc[0] },
            { ProjectionTypes.TransverseMercator, new[] { Param("latitude_of_origin", 0.0), Param("central_meridian", 0.0),
                Param("scale_factor", 1.0), Param("false_easting", 0.0), Param("false_northing", 0.0) } },
        };

        /// <summary>
        /// Laid out as { datum shift, its inverse, projection, its inverse }; null while unbuilt or
        /// after a failed build, which makes CanTransform false.
        /// </summary>
        private MathTransform[] steps;
        private double siteLatitude, siteLongitude, siteHeight;
        private double groundScaleFactor = 1;
        private bool isGroundScaleFactorComputed;

        public Crs(string name, LsiDatum datum, GeoidModel geoid, ShiftGrid shiftGrid, Projection projection,
            HorizontalAdjustment horizAdjustment, VerticalAdjustment vertAdjustment)
        {
            Name = name;
            Datum = datum;
            Geoid = geoid;
            ShiftGrid = shiftGrid;
            Projection = projection;
            // Null adjustments, and a horizontal one of type None, become the None instances, so
            // Transform and VerticalCorrection read their members without null checks.
            HorizAdjustment = horizAdjustment == null || horizAdjustment.Type == HorizontalAdjustmentTypes.None ? HorizontalAdjustment.None : horizAdjustment;
            VertAdjustment = vertAdjustment ?? VerticalAdjustment.None;
            // Runs last because it reads Datum, Projection and Name set above; a failure is only
            // logged and leaves CanTransform false.
            RecreateTransformer();
        }

        public int Id { get; internal set; }
        public string SystemName { get; internal set; }
        public DateTime UpdatedUtc { get; internal set; }
        internal bool ReadOnly { get; set; }

        [JsonProperty]
        public string Name { get; set; }
        [JsonProperty]
        public LsiDatum Datum { get; private set; }
        [JsonProperty]
        public GeoidModel Geoid { get; private set; }
        [JsonProperty]
        public ShiftGrid ShiftGrid { get; private set; }
        [JsonProperty]
        public Projection Projection { get; private set; }
        [JsonProperty]
        public HorizontalAdjustment HorizAdjustment { get; private set; }
        [JsonProperty]
        public VerticalAdjustment VertAdjustment { get; private set; }

        public bool CanShowOrEdit
        {
            get { return !ReadOnly; }
        }

        public bool CanTransform
        {
            get { return steps != null && Geofiles.Count == 0; }
        }

        public bool CanTransformRtx
        {
            get { return CanTransform; }
        }

        public IReadOnlyList<string> PreDefinedGeofiles
        {
            get { return ReadOnly ? Geofiles : new string[0]; }
        }

        public IReadOnlyList<string> CustomizedGeofiles
        {
            get { return ReadOnly ? new string[0] : Geofiles; }
        }

        private IReadOnlyList<string> Geofiles
        {
            get
            {
                // Names of whichever of the geoid and shift grid are set, plus the datum's file
                // for a grid datum.
                var files = new GeodataFile[] { Geoid, ShiftGrid }.Where(g => g != null).Select(g => g.FileName).ToList();
                if (Datum != null && Datum.Type == DatumTransformationTypes.GridDatum)
                {
                    files.Add(Datum.FileName);
                }
                return files;
            }
        }

        public bool RecreateTransformer()
        {
            steps = null;
            try
            {
                LsiEllipsoid e = Datum.Ellipsoid;
                // ProjNET reads these seven values as going to WGS84, so values given in the
                // FromWgs84 direction are negated.
                double sign = Datum.Direction == DatumTransformationDirections.FromWgs84 ? -1 : 1;
                // Translations count for Molodensky and seven-parameter datums, rotations and
                // scale only for seven-parameter ones; any other type gives all zeros.
                double shift = Datum.Type == DatumTransformationTypes.Molodensky || Datum.Type == DatumTransformationTypes.SevenParameter ? sign : 0;
                double rotate = Datum.Type == DatumTransformationTypes.SevenParameter ? sign : 0;
                var toWgs84 = new Wgs84ConversionInfo(shift * Datum.TranslationX, shift * Datum.TranslationY, shift * Datum.TranslationZ,
                    rotate * Datum.RotationX, rotate * Datum.RotationY, rotate * Datum.RotationZ, rotate * Datum.Scaleppm);
                var datum = systemFactory.CreateHorizontalDatum(Datum.Name, ProjNet.CoordinateSystems.DatumType.HD_Geocentric,
                    systemFactory.CreateEllipsoid(e.Name, e.SemiMajorAxis, e.SemiMinorAxis, LinearUnit.Metre), toWgs84);
                // All-zero parameters give no shift step; the loop skips it through the null
                // check, so WGS84 and local geocentric coordinates coincide.
                var helmert = toWgs84.HasZeroValuesOnly ? null : transformFactory.CreateFromCoordinateSystems(GeocentricCoordinateSystem.WGS84,
                    systemFactory.CreateGeocentricCoordinateSystem(Name, datum, LinearUnit.Metre, PrimeMeridian.Greenwich)).MathTransform;
                MathTransform projection = null;
                if (Projection != null && Projection.Type == ProjectionTypes.TransverseMercator)
                {
                    // Axes run longitude then latitude, which is why the loop passes y before x to
                    // the projection.
                    var geographic = systemFactory.CreateGeographicCoordinateSystem(Name, AngularUnit.Degrees, datum, PrimeMeridian.Greenwich,
                        new AxisInfo("Lon", AxisOrientationEnum.East), new AxisInfo("Lat", AxisOrientationEnum.North));
                    // Values come by position, so Projection.Parameters must follow the order of
                    // ParamDescs; a missing or unconvertible value throws into the catch below.
                    var parameters = ParamDescs[Projection.Type].Select((d, i) => new ProjectionParameter(d.Name,
                        Convert.ToDouble(Projection.Parameters[i], CultureInfo.InvariantCulture))).ToList();
                    projection = transformFactory.CreateFromCoordinateSystems(geographic, systemFactory.CreateProjectedCoordinateSystem(Name,
                        geographic, systemFactory.CreateProjection(Name, "transverse_mercator", parameters), LinearUnit.Metre,
                        new AxisInfo("East", AxisOrientationEnum.East), new AxisInfo("North", AxisOrientationEnum.North))).MathTransform;
                }
                // Indexes match the switch in Transform; the projection entries stay null for any
                // projection type but Transverse Mercator, which blocks grid conversions.
                steps = new[] { helmert, helmert == null ? null : helmert.Inverse(), projection, projection == null ? null : projection.Inverse() };
                return true;
            }
            catch (Exception e)
            {
                Log.Logger(this).Error("RecreateTransformer of {0} failed: {1}", Name, e.Message);
                return false;
            }
        }

        public bool Transform(CoordinateTypes fromType, double fromX, double fromY, double fromZ,
            CoordinateTypes toType, out double toX, out double toY, out double toZ)
        {
            toX = toY = toZ = double.NaN;
            int from = NodeOf(fromType), to = NodeOf(toType);
            // CanTransform is tested first because steps is null whenever it fails; grid input or
            // output also needs the projection.
            if (!CanTransform || (from == ProjectedGrid || to == ProjectedGrid) && steps[2] == null)
            {
                return false;
            }
            double x = fromX, y = fromY, z = fromZ;
            // Undoes the plane adjustment: removes the translation, then turns by minus Rotation
            // (radians) and divides by Scale about the origin, the exact inverse of the block
            // after the loop.
            if (from == ProjectedGrid)
            {
                double dn = x - HorizAdjustment.OriginNorth - HorizAdjustment.TranslationNorth;
                double de = y - HorizAdjustment.OriginEast - HorizAdjustment.TranslationEast;
                double r = HorizAdjustment.Rotation ?? 0, s = HorizAdjustment.Scale;
                // Runs before x and y are overwritten, so the correction is evaluated at the given
                // grid position.
                z = IsElevation(fromType) ? z - VerticalCorrection(x, y) : z;
                x = HorizAdjustment.OriginNorth + (dn * Math.Cos(r) + de * Math.Sin(r)) / s;
                y = HorizAdjustment.OriginEast + (de * Math.Cos(r) - dn * Math.Sin(r)) / s;
            }
            // The nodes lie in a row: WGS84 LLH, WGS84 XYZ, local XYZ, local LLH, grid.
            for (int node = from, next; node != to; node = next)
            {
                // Example from WGS84 geodetic (0) to grid (4): edges 0 to 3 give ToGeocentric on
                // WGS84, the datum shift, ToGeodetic on the local ellipsoid, then the projection;
                // the reverse uses the inverses.
                next = node + Math.Sign(to - node);
                switch (Math.Min(node, next))
                {
                    case Wgs84Xyz:
                        steps[next > node ? 0 : 1]?.Transform(ref x, ref y, ref z);
                        break;
                    case LocalLlh:
                        // x holds latitude and y longitude; the result leaves north in x and east
                        // in y.
                        steps[next > node ? 2 : 3].Transform(ref y, ref x);
                        break;
                    default:
                        LsiEllipsoid e = Math.Min(node, next) == Wgs84Llh ? Wgs84Ellipsoid : Datum.Ellipsoid;
                        // Edges 0 and 2 join a geodetic node to a geocentric one: starting at the
                        // geodetic end means ToGeocentric, otherwise ToGeodetic.
                        if (node == Wgs84Llh || node == LocalLlh)
                        {
                            ToGeocentric(e, ref x, ref y, ref z);
                        }
                        else
                        {
                            ToGeodetic(e, ref x, ref y, ref z);
                        }
                        break;
                }
            }
            if (to == ProjectedGrid)
            {
                double dn = x - HorizAdjustment.OriginNorth, de = y - HorizAdjustment.OriginEast;
                double r = HorizAdjustment.Rotation ?? 0, s = HorizAdjustment.Scale;
                x = HorizAdjustment.OriginNorth + HorizAdjustment.TranslationNorth + s * (dn * Math.Cos(r) - de * Math.Sin(r));
                y = HorizAdjustment.OriginEast + HorizAdjustment.TranslationEast + s * (de * Math.Cos(r) + dn * Math.Sin(r));
                z = IsElevation(toType) ? z + VerticalCorrection(x, y) : z;
            }
            toX = x;
            toY = y;
            toZ = z;
            // Only a NaN in x or y counts as failure; z is not checked.
            return !double.IsNaN(toX) && !double.IsNaN(toY);
        }

        public bool Transform(CoordinateTypes fromType, ref double fromTime, double fromX, double fromY, double fromZ,
            CoordinateTypes toType, ref double toTime, out double toX, out double toY, out double toZ)
        {
            return Transform(fromType, fromX, fromY, fromZ, toType, out toX, out toY, out toZ);
        }

        /// <summary>
        /// The projection's point scale factor (measured by ProjNET along the meridian), times the
        /// plane adjustment's scale, times the elevation factor R / (R + h) with R the ellipsoid's
        /// Gaussian mean radius at the point.
        /// </summary>
        public bool CombinedFactor(CoordinateTypes fromType, double fromX, double fromY, double fromZ,
            out double combinedScaleFactor)
        {
            combinedScaleFactor = double.NaN;
            double lat, lon, h, n1, e1, z, n2, e2;
            // The two points sit step / 2 radians either side of the point: step * 90 / PI
            // degrees, one microradian apart in all.
            const double step = 1e-6;
            // The point goes to local LLH first, then both neighbours on its meridian go to
            // OrientatedNEH, the grid with the plane adjustment but no vertical correction.
            if (!Transform(fromType, fromX, fromY, fromZ, CoordinateTypes.LocalLLH, out lat, out lon, out h)
                || !Transform(CoordinateTypes.LocalLLH, lat - step * 90 / Math.PI, lon, h, CoordinateTypes.OrientatedNEH, out n1, out e1, out z)
                || !Transform(CoordinateTypes.LocalLLH, lat + step * 90 / Math.PI, lon, h, CoordinateTypes.OrientatedNEH, out n2, out e2, out z))
            {
                return false;
            }
            double a = Datum.Ellipsoid.SemiMajorAxis, b = Datum.Ellipsoid.SemiMinorAxis;
            double ee = 1 - b * b / (a * a), sin = Math.Sin(lat * Math.PI / 180), w = 1 - ee * sin * sin;
            // m is the meridian radius of curvature a(1 - e²)/W^1.5 and r the Gaussian mean
            // radius, the root of m times the prime-vertical radius a/√W.
            double m = a * (1 - ee) / Math.Pow(w, 1.5), r = Math.Sqrt(m * a / Math.Sqrt(w));
            double gridDistance = Math.Sqrt((n2 - n1) * (n2 - n1) + (e2 - e1) * (e2 - e1));
            // m * step approximates the meridian arc spanned; with r near 6,370,000 m and h = 100
            // m the elevation factor is about 0.999984.
            combinedScaleFactor = gridDistance / (m * step) * r / (r + h);
            return true;
        }

        public bool SetLocalSite(double lat, double lon, double height, double northOffset, double eastOffset)
        {
            siteLatitude = lat;
            siteLongitude = lon;
            siteHeight = height;
            return true;
        }

        /// <summary>
        /// The factor set, or when computed, the one that takes grid distances back to the ground
        /// at the local site.
        /// </summary>
        public double GetLocalSiteGroundScaleFactor()
        {
            double factor;
            // CombinedFactor runs only when computation is on, and its failure falls back to the
            // stored factor; a combined factor of 0.9996 gives about 1.0004.
            return isGroundScaleFactorComputed && CombinedFactor(CoordinateTypes.LocalLLH, siteLatitude, siteLongitude, siteHeight, out factor)
                ? 1 / factor : groundScaleFactor;
        }

        public bool SetLocalSiteGroundScaleFactor(double groundScaleFactor)
        {
            this.groundScaleFactor = groundScaleFactor;
            return true;
        }

        public bool SetLocalSiteIsGroundScaleFactorComputed(bool computed)
        {
            isGroundScaleFactorComputed = computed;
            return true;
        }

        public void Dispose()
        {
        }

        private double VerticalCorrection(double north, double east)
        {
            // A plane over grid north and east: Constant 0.1, SlopeNorth 0.00001 and a point 1,000
            // m north of the origin on its east line give 0.11.
            return VertAdjustment.Constant + VertAdjustment.SlopeNorth * (north - VertAdjustment.OriginNorth)
                + VertAdjustment.SlopeEast * (east - VertAdjustment.OriginEast);
        }

        private static ProjParamDesc Param(string name, object defaultValue)
        {
            return new ProjParamDesc { Name = name, DefaultValue = defaultValue };
        }

        private static int NodeOf(CoordinateTypes type)
        {
            // Any type not listed, OrientatedNEH included, counts as the grid; the global
            // reference and ITRF2008 types share the WGS84 nodes.
            switch (type)
            {
                case CoordinateTypes.ReferenceGlobalLLH:
                case CoordinateTypes.ReferenceGlobalLLE:
                case CoordinateTypes.Itrf08LLH:
                    return Wgs84Llh;
                case CoordinateTypes.ReferenceGlobalXYZ:
                case CoordinateTypes.Itrf08XYZ:
                    return Wgs84Xyz;
                case CoordinateTypes.LocalXYZ:
                    return LocalXyz;
                case CoordinateTypes.LocalLLH:
                case CoordinateTypes.LocalLLE:
                    return LocalLlh;
                default:
                    return ProjectedGrid;
            }
        }

        /// <summary>
        /// Latitude, longitude (degrees) and height to X, Y, Z on the ellipsoid.
        /// </summary>
        private static void ToGeocentric(LsiEllipsoid e, ref double x, ref double y, ref double z)
        {
            double a = e.SemiMajorAxis, ee = 1 - e.SemiMinorAxis * e.SemiMinorAxis / (a * a);
            // x is read as latitude, y as longitude and z as height; z is replaced last because
            // the x and y formulas still use the height.
            double lat = x * Math.PI / 180, lon = y * Math.PI / 180, sin = Math.Sin(lat);
            // n is the prime-vertical radius; latitude 0, longitude 0, height 0 on WGS84 give x =
            // 6,378,137, y = 0, z = 0.
            double n = a / Math.Sqrt(1 - ee * sin * sin);
            x = (n + z) * Math.Cos(lat) * Math.Cos(lon);
            y = (n + z) * Math.Cos(lat) * Math.Sin(lon);
            z = (n * (1 - ee) + z) * sin;
        }

        /// <summary>
        /// X, Y, Z to latitude, longitude (degrees) and height, by iteration (ProjNET's own inverse is
        /// some millimetres off).
        /// </summary>
        private static void ToGeodetic(LsiEllipsoid e, ref double x, ref double y, ref double z)
        {
            double a = e.SemiMajorAxis, ee = 1 - e.SemiMinorAxis * e.SemiMinorAxis / (a * a);
            // The starting latitude is the height-zero guess; five fixed rounds then refine height
            // and latitude together.
            double p = Math.Sqrt(x * x + y * y), lat = Math.Atan2(z, p * (1 - ee)), h = 0;
            for (int i = 0; i < 5; i++)
            {
                double sin = Math.Sin(lat), n = a / Math.Sqrt(1 - ee * sin * sin);
                h = p * Math.Cos(lat) + z * sin - a * a / n;
                lat = Math.Atan2(z, p * (1 - ee * n / (n + h)));
            }
            // Longitude is taken before x is overwritten with latitude; x = 6,378,137 with y = z =
            // 0 gives p = a, latitude 0, h = 0, longitude 0.
            y = Math.Atan2(y, x) * 180 / Math.PI;
            x = lat * 180 / Math.PI;
            z = h;
        }

        private static bool IsElevation(CoordinateTypes type)
        {
            // Every type but OrientatedNEH gets the vertical correction on entering or leaving the
            // grid.
            return type != CoordinateTypes.OrientatedNEH;
        }
    }
}
