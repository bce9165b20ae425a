/*
 * Builds text tags in three layers. First comes a base tag. A head appends the separator to it,
 * and some kinds also get the literal XXX just before the separator. A pattern then appends % to
 * the head. Every field is static readonly and is initialised in the order written, so each
 * derived field depends on the fields it concatenates being declared above it. For example, Job
 * gives JobConfigHead "atom_job:" and JobPattern "atom_job:%". Every base tag starts with atom_.
 */
namespace Services.Pcl
{
    public static class ConfigTags
    {
        public static readonly string GnssInstrumentSerie = "atom_gnss_instrument_serie";

        public static readonly string OpticalInstrumentSerie = "atom_optical_instrument_serie";

        public static readonly string Job = "atom_job";

        public static readonly string Road = "atom_road";

        public static readonly string Alignment = "atom_alignment";

        public static readonly string CrossSection = "atom_cross_section";

        public static readonly string JobLastOpened = "atom_job_last_opened";

        public static readonly string Setting = "atom_setting";

        public static readonly string ReceiverRoverConfig = "atom_receiver_rover_config";

        public static readonly string ReceiverRoverConfigDefault = "atom_receiver_rover_config_default";

        public static readonly string ReceiverBaseConfig = "atom_receiver_base_config";

        public static readonly string ReceiverBaseConfigDefault = "atom_receiver_base_config_default";

        public static readonly string ReceiverDevice = "atom_receiver_device";

        public static readonly string ReceiverSelectedDevice = "atom_receiver_selected_device";

        public static readonly string PdopMask = "atom_pdop_mask";

        public static readonly string Antenna = "atom_antenna";

        public static readonly string VersionCheck = "atom_version_check";

        public static readonly string AgreementCheck = "atom_agreement_check";

        public static readonly string Language = "atom_language";

        public static readonly string VersionNoSaved = "atom_version_no_saved";

        public static readonly string CoordinateSystemEncryption = "atom_coordinate_system_encryption";

        public static readonly string StakeoutGuideType = "atom_stakeout_guide_type";

        public static readonly string Tryout = "atom_tryout";

        public static readonly string StaticSurveyReport = "atom_static_survey_report";

        public static readonly string StopAndGoSurveyReport = "atom_stop_and_go_survey_report";

        public static readonly string ImportCustomizeTemplate = "atom_import_customize_template";

        public static readonly string ExportCustomizeTemplate = "atom_exprot_customize_template";

        public static readonly string ImportCustomizeTemplateOptical = "atom_import_customize_template_optical";

        public static readonly string ExportCustomizeTemplateOptical = "atom_exprot_customize_template_optical";

        public static readonly string MapSettings = "atom_map_settings";

        public static readonly string InstrumentType = "atom_instrument_type";

        public static readonly string OpticalTarget = "atom_optical_target";

        public static readonly string MeasureRoundsSettings = "atom_measure_rounds_settings";

        public static readonly string Traverse = "atom_traverse";

        public static readonly string TraverseSettings = "atom_traverse_settings";

        public static readonly string OpticalSurveySettings = "atom_optical_survey_settings";
        /// <summary>
        /// StationSetup feeds StatonSetupHead and then StationSetupPattern, which gives
        /// "atom_station_setup:%".
        /// </summary>
        public static readonly string StationSetup = "atom_station_setup";
        public static readonly string OpticalLicenseDate = "atom_optical_license_date";

        public static readonly string LicenseOnlineCheckDate = "atom_license_online_check_date";

        public static readonly string ReferenceStation = "atom_reference_station";

        public static readonly string ReceiverRecord = "atom_receiver_record";

        public static readonly string AntennaRecord = "atom_antenna_record";

        public static readonly string BaseAntennaRecord = "atom_base_antenna_record";

        public static readonly string TotalStationRecord = "atom_total_station_record";
        public static readonly string StationRecord = "atom_station_record";
        public static readonly string TargetRecord = "atom_target_record";

        public static readonly string PostProcessingDirectory = "atom_post_processing_directroy";

        public static readonly string CameraViewParameters = "atom_camera_view_parameters";

        /// <summary>
        /// Appended to a base tag to form each head. Changing it changes every head and pattern
        /// below, because they are built from it when the type initialises.
        /// </summary>
        public static readonly string ConfigSeparator = ":";


        /// <summary>
        /// Appended to a head to form each pattern, always as the final character.
        /// </summary>
        public static readonly string ConfigPattern = "%";

        /// <summary>
        /// Literal text placed between the base tag and the separator in seven heads: Traverse,
        /// Alignment, ReferenceStation, AntennaRecord, BaseAntennaRecord, StationRecord and
        /// TargetRecord. Nothing in this class substitutes it, so those heads and their patterns
        /// contain XXX exactly as written.
        /// </summary>
        public static readonly string ConfigReplace = "XXX";

        /// <summary>
        /// Heads read static fields declared earlier, and C# runs static initialisers in text
        /// order. If this line moved above Job, it would concatenate a null and yield just ":".
        /// </summary>
        public static readonly string JobConfigHead = Job + ConfigSeparator;

        /// <summary>
        /// Road and CrossSection get heads but have no matching pattern in this class.
        /// </summary>
        public static readonly string RoadConfigHead = Road + ConfigSeparator;

        public static readonly string CrossSectionConfigHead = CrossSection + ConfigSeparator;

        public static readonly string SettingConfigHead = Setting + ConfigSeparator;

        public static readonly string ReceiverRoverConfigHead = ReceiverRoverConfig + ConfigSeparator;

        public static readonly string ReceiverBaseConfigHead = ReceiverBaseConfig + ConfigSeparator;

        public static readonly string ReceiverDeviceHead = ReceiverDevice + ConfigSeparator;

        /// <summary>
        /// Worked value: "atom_traverse" + "XXX" + ":" gives "atom_traverseXXX:", and
        /// TraversePattern below then becomes "atom_traverseXXX:%".
        /// </summary>
        public static readonly string TraverseHead = Traverse + ConfigReplace + ConfigSeparator;

        public static readonly string StatonSetupHead = StationSetup + ConfigSeparator;

        public static readonly string AlignmentHead = Alignment + ConfigReplace + ConfigSeparator;

        public static readonly string ReferenceStationConfigHead = ReferenceStation + ConfigReplace +ConfigSeparator;

        /// <summary>
        /// Unlike the antenna, base antenna, station and target record heads, the ReceiverRecord
        /// and TotalStationRecord heads omit XXX. Their patterns are therefore
        /// "atom_receiver_record:%" and "atom_total_station_record:%".
        /// </summary>
        public static readonly string ReceiverRecordConfigHead = ReceiverRecord + ConfigSeparator;

        public static readonly string AntennaRecordConfigHead = AntennaRecord + ConfigReplace + ConfigSeparator;

        public static readonly string BaseAntennaRecordConfigHead = BaseAntennaRecord + ConfigReplace + ConfigSeparator;

        public static readonly string TotalStationRecordConfigHead = TotalStationRecord + ConfigSeparator;

        public static readonly string StationRecordConfigHead = StationRecord + ConfigReplace + ConfigSeparator;

        public static readonly string TargetRecordConfigHead = TargetRecord + ConfigReplace + ConfigSeparator;


        /// <summary>
        /// Patterns must come after their heads for the same initialisation-order reason. Each
        /// pattern is its head plus %; for example, SettingPattern is "atom_setting:%".
        /// </summary>
        public static readonly string JobPattern = JobConfigHead + ConfigPattern;

        public static readonly string SettingPattern = SettingConfigHead + ConfigPattern;

        public static readonly string ReceiverRoverPattern = ReceiverRoverConfigHead + ConfigPattern;

        public static readonly string ReceiverBasePattern = ReceiverBaseConfigHead + ConfigPattern;

        public static readonly string ReceiverDevicePattern = ReceiverDeviceHead + ConfigPattern;

        public static readonly string TraversePattern = TraverseHead + ConfigPattern;

        public static readonly string StationSetupPattern = StatonSetupHead + ConfigPattern;

        /// <summary>
        /// Resolves to "atom_alignmentXXX:%" because AlignmentHead already carries XXX.
        /// </summary>
        public static readonly string AlignmentPattern = AlignmentHead + ConfigPattern;

        
        public static readonly string ReferenceStationPattern = ReferenceStationConfigHead + ConfigPattern;

        public static readonly string ReceiverRecordPattern = ReceiverRecordConfigHead + ConfigPattern;

        public static readonly string AntennaRecordPattern = AntennaRecordConfigHead + ConfigPattern;

        public static readonly string BaseAntennaRecordPattern = BaseAntennaRecordConfigHead + ConfigPattern;

        public static readonly string TotalStationRecordPattern = TotalStationRecordConfigHead + ConfigPattern;

        public static readonly string StationRecordPattern = StationRecordConfigHead + ConfigPattern;

        /// <summary>
        /// A new record kind needs its base tag, head and pattern added in that order so each
        /// initialiser sees a value.
        /// </summary>
        public static readonly string TargetRecordPattern = TargetRecordConfigHead + ConfigPattern;
    }
}
