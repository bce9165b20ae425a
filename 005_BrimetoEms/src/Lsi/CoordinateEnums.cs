using Brimeto.Ems.Cross;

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
}
