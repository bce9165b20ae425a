/*
 * Holds the values of one broadcast datum transformation as plain settable properties, with no
 * checks or conversions; the two enums below type its two indicators, and a new instance leaves
 * both at their zero members.
 */
namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// A broadcast datum transformation (RTCM message 1021 and after): the seven parameters from
    /// the source to the target datum, with angles and areas in radians.
    /// </summary>
    public class DatumRtcmParameters
    {
        public int MessageNumber { get; set; }
        public int SystemIDNumber { get; set; }
        public int InvolvedTransformationMessages { get; set; }
        public int PlateNumber { get; set; }
        public RtcmDatumCalculationType ComputationIndicator { get; set; }
        public RtcmHeightIndicationType HeightIndicator { get; set; }
        /// <summary>
        /// The area where the transformation applies, given as an origin and extents in latitude
        /// and longitude.
        /// </summary>
        public double ValidAreaLatOrigin { get; set; }
        public double ValidAreaLongOrigin { get; set; }
        public double ValidAreaLatExtents { get; set; }
        public double ValidAreaLongExtents { get; set; }
        public double DX { get; set; }
        public double DY { get; set; }
        public double DZ { get; set; }
        public double RX { get; set; }
        public double RY { get; set; }
        public double RZ { get; set; }
        public double SF { get; set; }
        public double MoloBadekasX { get; set; }
        public double MoloBadekasY { get; set; }
        public double MoloBadekasZ { get; set; }
        /// <summary>
        /// Each datum is given by a name and by the semi-major and semi-minor axes of its
        /// ellipsoid.
        /// </summary>
        public string SourceName { get; set; }
        public double SourceSemiMajorAxis { get; set; }
        public double SourceSemiMinorAxis { get; set; }
        public string TargetName { get; set; }
        public double TargetSemiMajorAxis { get; set; }
        public double TargetSemiMinorAxis { get; set; }
        /// <summary>
        /// The quality indicators are kept as the raw integers received.
        /// </summary>
        public int Horz7PQualityIndicator { get; set; }
        public int Vert7PQualityIndicator { get; set; }
    }

    /// <summary>
    /// Only the zero member is declared, so any other received value is held as an unnamed value of
    /// this enum.
    /// </summary>
    public enum RtcmDatumCalculationType : int
    {
        Null = 0,
    }

    /// <summary>
    /// As above: zero is the only named value and the default of a new instance.
    /// </summary>
    public enum RtcmHeightIndicationType : int
    {
        Unknown = 0,
    }
}
