/*
 * Attribute key strings for a surveyed point. They cover precision, DOP and satellite values, ECEF
 * coordinates and deltas, offsets, HA/VA/SD/Face readings for one or two sets, heights, station
 * data, times and the names of applied record sets. Readers match on the string values, which
 * usually equal the member name but not always.
 */
namespace Services.Pcl
{
    public static class PointAttribute
    {
        public static readonly string CreationType = "CreationType";

        public static readonly string Name = "Name";

        public static readonly string Code = "Code";

        public static readonly string AntennaHeight = "AntennaHeight";

        /// <summary>
        /// The value is "H_Precision" with an underscore, so a lookup using the member name text
        /// HPrecision finds nothing. VPrecision follows the same form.
        /// </summary>
        public static readonly string HPrecision = "H_Precision";

        public static readonly string VPrecision = "V_Precision";

        public static readonly string NumberOfSatellites = "NumberOfSatellites";

        public static readonly string PDOP = "PDOP";

        public static readonly string HDOP = "HDOP";

        public static readonly string VDOP = "VDOP";

        public static readonly string RMS = "RMS";

        /// <summary>
        /// The six VCV keys cover only the pairs xx, xy, xz, yy, yz and zz. There are no yx, zx or
        /// zy keys.
        /// </summary>
        public static readonly string VCVxx = "VCVxx";

        public static readonly string VCVxy = "VCVxy";

        public static readonly string VCVxz = "VCVxz";

        public static readonly string VCVyy = "VCVyy";

        public static readonly string VCVyz = "VCVyz";

        public static readonly string VCVzz = "VCVzz";

        public static readonly string UnitVariance = "UnitVariance";

        /// <summary>
        /// The member SolutionType maps to the text "Solution", not "SolutionType".
        /// </summary>
        public static readonly string SolutionType = "Solution";

        public static readonly string Azimuth = "Azimuth";

        /// <summary>
        /// The three delta keys put a dot in their value, for example "ECEFDeltas.DeltaX", while
        /// the member names use an underscore.
        /// </summary>
        public static readonly string ECEFDeltas_DeltaX = "ECEFDeltas.DeltaX";

        public static readonly string ECEFDeltas_DeltaY = "ECEFDeltas.DeltaY";

        public static readonly string ECEFDeltas_DeltaZ = "ECEFDeltas.DeltaZ";

        /// <summary>
        /// Absolute ECEF keys, kept separate from the delta keys above.
        /// </summary>
        public static readonly string ECEFX = "ECEFX";

        public static readonly string ECEFY = "ECEFY";

        public static readonly string ECEFZ = "ECEFZ";

        public static readonly string NumberOfPositionsUsed = "NumberOfPositionsUsed";

        public static readonly string OffsetNorth = "OffsetNorth";

        public static readonly string OffsetEast = "OffsetEast";

        public static readonly string OffsetUp = "OffsetUp";

        public static readonly string ReferenceFrame = "ReferenceFrame";

        public static readonly string ReferenceSystemEpoch = "ReferenceSystemEpoch";

        public static readonly string ReferenceSystemTectonicPlate = "ReferenceSystemTectonicPlate";

        public static readonly string RTXPositionType = "RTXPositionType";

        public static readonly string LatitudeRTX = "LatitudeRTX";

        public static readonly string LongitudeRTX = "LongitudeRTX";

        public static readonly string HeightRTX = "HeightRTX";

        public static readonly string SourcePoint = "SourcePoint";

        public static readonly string OffsetAzimuth = "OffsetAzimuth";

        public static readonly string OffsetHD = "OffsetHD";

        public static readonly string OffsetVD = "OffsetVD";

        /// <summary>
        /// Single-set readings. FirstHA through SecondFace below repeat the same four values for a
        /// first and a second set.
        /// </summary>
        public static readonly string HA = "HA";

        public static readonly string VA = "VA";

        public static readonly string SD = "SD";

        public static readonly string Face = "Face";

        public static readonly string FirstHA = "FirstHA";

        public static readonly string FirstVA = "FirstVA";

        public static readonly string FirstSD = "FirstSD";

        public static readonly string FirstFace = "FirstFace";

        public static readonly string SecondHA = "SecondHA";

        public static readonly string SecondVA = "SecondVA";

        public static readonly string SecondSD = "SecondSD";

        public static readonly string SecondFace = "SecondFace";

        /// <summary>
        /// Three offsets in left-right, in-out and down-up order. They are separate keys from
        /// OffsetNorth, OffsetEast and OffsetUp.
        /// </summary>
        public static readonly string LeftRightOffset = "LeftRightOffset";

        public static readonly string InOutOffset = "InOutOffset";

        public static readonly string DownUpOffset = "DownUpOffset";

        //Control height

        public static readonly string InstrumentHeight = "InstrumentHeight";

        /// <summary>
        /// Same text as the TargetHeight property on TargetRecord, though nothing links the two.
        /// </summary>
        public static readonly string TargetHeight = "TargetHeight";

        //scale factor

        public static readonly string ScaleFactor = "ScaleFactor";

        //Station

        public static readonly string StationName = "StationName";

        /// <summary>
        /// StationNorth, StationEast and StationElevation go with StationName and describe the
        /// station it names.
        /// </summary>
        public static readonly string StationNorth = "StationNorth";

        public static readonly string StationEast = "StationEast";

        public static readonly string StationElevation = "StationElevation";

        //Dat/Time

        public static readonly string DateTime = "DateTime";

        //Dat/Time

        public static readonly string DateTimeEnd = "DateTimeEnd";

        //SuiteName

        public static readonly string SuiteName = "SuiteName";

        //ReferenceStationRecordName
        public static readonly string ReferenceStationRecordName = "ReferenceStationRecordName";

        //ReceiverRecordName
        public static readonly string ReceiverRecordName = "ReceiverRecordName";

        //AntennaRecordName
        public static readonly string AntennaRecordName = "AntennaRecordName";

        //BaseAntennaRecordName
        public static readonly string BaseAntennaRecordName = "BaseAntennaRecordName";

        //TotalStationRecordName
        public static readonly string TotalStationRecordName = "TotalStationRecordName";

        //StationRecordName
        public static readonly string StationRecordName = "StationRecordName";

        //TargetRecordName
        public static readonly string TargetRecordName = "TargetRecordName";



    }
}
