/*
 * Element names of the job XML format as string constants. They cover the units record with its
 * unit and format settings, the point record with its identifying fields, and the equipment,
 * instrument, station and target records.
 */
namespace Brimeto.Ems.Io.JobXml
{
    /// <summary>
    /// Element names of job XML.
    /// </summary>
    public static class JXLTag
    {
        /// <summary>
        /// The units record and, below it, the elements naming each unit or format setting.
        /// </summary>
        public const string kJXLTagUnitsRecord = "UnitsRecord";
        public const string kJXLTagDistanceUnits = "DistanceUnits";
        public const string kJXLTagHeightUnits = "HeightUnits";
        public const string kJXLTagAngleUnits = "AngleUnits";
        public const string kJXLTagAzimuthFormat = "AzimuthFormat";
        public const string kJXLTagLatitudeLongitudeUnits = "LatitudeLongitudeUnits";
        public const string kJXLTagCoordinateOrder = "CoordinateOrder";
        public const string kJXLTagTemperatureUnits = "TemperatureUnits";
        public const string kJXLTagPressureUnits = "PressureUnits";
        public const string kJXLTagGradeUnits = "GradeUnits";
        public const string kJXLTagAreaUnits = "AreaUnits";
        public const string kJXLTagStationingFormat = "StationingFormat";
        /// <summary>
        /// The point record and the elements that name, code and classify a point, including
        /// whether it was deleted.
        /// </summary>
        public const string kJXLTagPointRecord = "PointRecord";
        public const string kJXLTagName = "Name";
        public const string kJXLTagCode = "Code";
        public const string kJXLTagMethod = "Method";
        public const string kJXLTagSurveyMethod = "SurveyMethod";
        public const string kJXLTagClassification = "Classification";
        public const string kJXLTagDeleted = "Deleted";
        /// <summary>
        /// Records of the GPS equipment and antenna, the reference, the instrument and its
        /// atmosphere, the station setup, the back bearing and the target.
        /// </summary>
        public const string kJXLTagGPSEquipmentRecord = "GPSEquipmentRecord";
        public const string kJXLTagAntennaRecord = "AntennaRecord";
        public const string kJXLTagReferenceRecord = "ReferenceRecord";
        public const string kJXLTagInstrumentRecord = "InstrumentRecord";
        public const string kJXLTagAtmosphereRecord = "AtmosphereRecord";
        public const string kJXLTagStationRecord = "StationRecord";
        public const string kJXLTagBackBearingRecord = "BackBearingRecord";
        public const string kJXLTagTargetRecord = "TargetRecord";
    }
}
