using System;
using System.Collections.Generic;

using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Lsi
{
    /// <summary>
    /// The values 6 and 7 are skipped, so OrientatedNEH starts at 8; code that stores or casts
    /// these numbers depends on the gaps.
    /// </summary>
    [Code(Developers.Peter)]
    public enum CoordinateTypes
    {
        ReferenceGlobalXYZ,
        ReferenceGlobalLLH,
        ReferenceGlobalLLE,
        LocalXYZ,
        LocalLLH,
        LocalLLE,
        OrientatedNEH = 8,
        OrientatedNEE,
        Itrf08XYZ,
        Itrf08LLH,
        Geodetic = ReferenceGlobalLLH,
        GeodeticGrid = 12,
        Grid = 13,
    }

    /// <summary>
    /// The values 2 and higher are not contiguous, so casts from stored integers must keep these
    /// exact numbers.
    /// </summary>
    [Code(Developers.Peter)]
    public enum DatumTransformationTypes
    {
        /// <summary>
        /// Negative means no transformation is done, unlike WGS84, which is an identity with no
        /// parameters.
        /// </summary>
        None = -1,      //No transformation will be performed
        WGS84 = 0,      //Just is WGS84, no parameter is required
        Molodensky = 1, //Molodensky, only 3 shift parameters give
        SevenParameter = 3, //Seven parameter transformation
        GridDatum = 4,  //Grid datum
    }

    [Code(Developers.Peter)]
    public enum DatumTransformationDirections
    {
        ToWgs84,
        FromWgs84
    }

    [Code(Developers.Peter)]
    public enum HorizontalAdjustmentTypes
    {
        /// <summary>
        /// Uses -1 for none, the same as DatumTransformationTypes.
        /// </summary>
        None = -1,  //Do nothing
        Plane = 1,  //Plane adjustment
    }

    /// <summary>
    /// A coordinate reference system that converts between global, local and orientated coordinate
    /// types; the caller owns it and must dispose of it.
    /// </summary>
    [Code(Developers.Peter)]
    public interface ICrs : IDisposable
    {
        /// <summary>
        /// Indicate whether is customized CRS
        /// </summary>
        bool CanShowOrEdit { get; }

        /// <summary>
        /// Indicate whether can transform
        /// </summary>
        bool CanTransform { get; }

        /// <summary>
        /// Indicate whether can transform with RTX
        /// </summary>
        bool CanTransformRtx { get; }

        /// <summary>
        /// Predefined geoid of system
        /// </summary>
        IReadOnlyList<string> PreDefinedGeofiles { get; }

        /// <summary>
        /// Additional geoid files can be added via Edit dialog
        /// </summary>
        IReadOnlyList<string> CustomizedGeofiles { get; }

        /// <summary>
        /// Use Transform with the time arguments when site velocity epochs matter; the two ref
        /// times may be changed by the call.
        /// </summary>
        int Id { get; }
        string SystemName { get; }
        string Name { get; set; }
        Datum Datum { get; }
        GeoidModel Geoid { get; }
        ShiftGrid ShiftGrid { get; }
        Projection Projection { get; }
        HorizontalAdjustment HorizAdjustment { get; }
        VerticalAdjustment VertAdjustment { get; }
        DateTime UpdatedUtc { get; }

        /// <summary>
        /// Recreate coordinate system transformer, <b>CAUTION:</b> return value is NOT ReturnCode
        /// </summary>
        bool RecreateTransformer();

        /// <summary>
        /// Transform coordinates from a type to another
        /// </summary>
        /// <param name="fromType">from type</param>
        /// <param name="fromX">x, latitude, or northing</param>
        /// <param name="fromY">y, or longitude</param>
        /// <param name="fromZ">z, or height</param>
        /// <param name="toType">to type</param>
        /// <param name="toX">transformed x, latitude, or northing</param>
        /// <param name="toY">transformed y, or longitude</param>
        /// <param name="toZ">transformed z, or height</param>
        /// <returns>Transform successfully</returns>
        bool Transform(CoordinateTypes fromType, double fromX, double fromY, double fromZ,
            CoordinateTypes toType, out double toX, out double toY, out double toZ);

        /// <summary>
        /// Transform coordinates from a type to another
        /// </summary>
        /// <param name="fromType">from type</param>
        /// <param name="fromTime">from site velocity epoch time</param>
        /// <param name="fromX">x, latitude, or northing</param>
        /// <param name="fromY">y, or longitude</param>
        /// <param name="fromZ">z, or height</param>
        /// <param name="toType">to type</param>
        /// <param name="toTime">to site velocity epoch time</param>
        /// <param name="toX">transformed x, latitude, or northing</param>
        /// <param name="toY">transformed y, or longitude</param>
        /// <param name="toZ">transformed z, or height</param>
        /// <returns>Transform successfully</returns>
        bool Transform(CoordinateTypes fromType, ref double fromTime, double fromX, double fromY, double fromZ,
            CoordinateTypes toType, ref double toTime, out double toX, out double toY, out double toZ);

        /// <summary>
        /// Combined factor = design scale factor * custom scale factor * surface-to-grid scale factor
        /// <d>2015-03-15, Observe changed to Design + Custom from Design * Custom</d>
        /// </summary>
        /// <param name="fromType">Type of local coordinate system, e.g. LocalLLE, LocalLLH</param>
        /// <param name="fromX">x, E, longitude</param>
        /// <param name="fromY">y, N, latitude</param>
        /// <param name="fromZ">z, height</param>
        /// <param name="combinedScaleFactor">Combined factor</param>
        /// <returns>Whether it can be calculated</returns>
        bool CombinedFactor(CoordinateTypes fromType, double fromX, double fromY, double fromZ,
            out double combinedScaleFactor);

        /// <summary>
        /// Sets the local site origin as a latitude, longitude and height plus north and east
        /// offsets; the ground scale factor calls below belong to that site.
        /// </summary>
        bool SetLocalSite(double lat, double lon, double height, double northOffset, double eastOffset);

        double GetLocalSiteGroundScaleFactor();

        /// <summary>
        /// Separate from SetLocalSiteIsGroundScaleFactorComputed, so a manual factor and the
        /// computed flag are set by different calls.
        /// </summary>
        bool SetLocalSiteGroundScaleFactor(double groundScaleFactor);

        bool SetLocalSiteIsGroundScaleFactorComputed(bool computed);
    }
}
