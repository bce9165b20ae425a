/*
 * Plain data holders for receiver, antenna, total station, station and target records.
 * DataEnvironment keeps a list of each kind, and DataEnvironmentApplied holds one record of each.
 * ReferenceStation comes from Brimeto.Ems.Definition. No class validates or links its values, so
 * list and reference properties stay null until assigned, and unset DateTime stamps read as
 * DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ems.Definition;

namespace Services.Pcl.Utils
{
    public class DataEnvironment
    {
        public List<ReferenceStation> ReferenceStations { get; set; }

        public List<ReceiverRecord> ReceiverRecords { get; set; }

        /// <summary>
        /// AntennaRecords and BaseAntennaRecords share the AntennaRecord type, so only the list an
        /// entry sits in tells them apart.
        /// </summary>
        public List<AntennaRecord> AntennaRecords { get; set; }

        public List<AntennaRecord> BaseAntennaRecords { get; set; }

        public List<TotalStationRecord> TotalStationRecords { get; set; }
        public List<StationRecord> StationRecords { get; set; }
        public List<TargetRecord> TargetRecords { get; set; }
    }

    /// <summary>
    /// Unlike DataEnvironment, this class has no base antenna slot, so an applied base antenna
    /// record has nowhere to go here.
    /// </summary>
    public class DataEnvironmentApplied
    {
        public ReferenceStation ReferenceStationRecord { get; set; }

        public ReceiverRecord ReceiverRecord { get; set; }

        public AntennaRecord AntennaRecord { get; set; }

        public TotalStationRecord TotalStationRecord { get; set; }
        public StationRecord StationRecord { get; set; }
        public TargetRecord TargetRecord { get; set; }
    }

    /// <summary>
    /// Index is an ordinary settable int, and nothing here enforces uniqueness or order.
    /// </summary>
    public class ReceiverRecord
    {
        public int Index { get; set; }

        public string Name { get; set; }

        public string ReceiverType { get; set; }

        public string ReceiverSerialNumber { get; set; }

        public string ReceiverFirmwareVersion { get; set; }

        public string AntennaSerialNumber { get; set; }

        public string AntennaNumber { get; set; }

        public DateTime TimeStamp { get; set; }
    }

    /// <summary>
    /// Nothing here ties ReceiverSerialNumber to a ReceiverRecord. Any match has to be made by code
    /// that reads both.
    /// </summary>
    public class AntennaRecord
    {
        public int Index { get; set; }

        public string ReceiverSerialNumber { get; set; }

        public string AntennaType { get; set; }

        public string AntennaSerialNumber { get; set; }

        public string AntennaNumber { get; set; }

        public string AntennaMeasurementMethod { get; set; }

        public string AntennaMethod { get; set; }

        public double AntennaTapeAdjustment { get; set; }

        public double AntennaHorizontalOffset { get; set; }

        public double AntennaVerticalOffset { get; set; }

        public double MeasureHeight { get; set; }

        public string MeasurementType { get; set; }

        /// <summary>
        /// ReducedHeight is stored on its own. It is not recomputed when MeasureHeight,
        /// AntennaTapeAdjustment or the offsets change.
        /// </summary>
        public double ReducedHeight { get; set; }

        public DateTime TimeStamp { get; set; }
    }

    public class TotalStationRecord
    {
        public int Index { get; set; }
        public string Name { get; set; }
        public string SerialNumber { get; set; }
        public string Type { get; set; }
        public string Model { get; set; }
        public double RefractiveIndex { get; set; }
        public double CarrierWavelength { get; set; }
        public string EDMMeasurementMode { get; set; }
        public string SetHorizontalCircleMode { get; set; }
        public string Servo { get; set; }
        public int AnglesOnlyRate { get; set; }
        public int TurnToZero { get; set; }
        public int AverageMeasurements { get; set; }
        public double HorizontalAnglePrecision { get; set; }
        public double VerticalAnglePrecision { get; set; }
        public double EDMPrecision { get; set; }
        public int EDMppm { get; set; }
        public string InstrumentPrecisionsSource { get; set; }
        public double CenteringError { get; set; }
        public DateTime TimeStamp { get; set; }
    }

    /// <summary>
    /// Describes one station setup. BackBearingIndex, BacksightName and BacksightCode are plain
    /// values, and no link to other records is kept.
    /// </summary>
    public class StationRecord
    {
        public int Index { get; set; }
        public int BackBearingIndex { get; set; }
        public string TotalStationSerialNumber { get; set; }
        public string StationName { get; set; }
        public string StationCode { get; set; }
        public double TheodoliteHeight { get; set; }
        public double Pressure { get; set; }
        public double Temperature { get; set; }
        public double PPM { get; set; }
        public bool ApplyEarthCurvatureCorrection { get; set; }
        public bool ApplyRefractionCorrection { get; set; }
        public double RefractionCoefficient { get; set; }
        public string PressureInputMethod { get; set; }
        /// <summary>
        /// PPM, the correction flags and RefractionCoefficient are only stored. Nothing in this
        /// class applies them to any distance.
        /// </summary>
        public bool ApplyPPMToRawDistances { get; set; }

        public int NumberOfBacksightMeasurements { get; set; }

        public int NumberOfBacksightPoints { get; set; }

        public double ScaleFactor { get; set; }

        public string ScaleType { get; set; }

        public double ScaleFactorStandardError { get; set; }

        public string StationType { get; set; }

        public string BacksightName { get; set; }

        public string BacksightCode { get; set; }

        public string Method { get; set; }
        public string SurveyMethod { get; set; }
        public double Azimuth { get; set; }

        public string AzimuthType { get; set; }
        public double Face1HorizontalCircle { get; set; }
        public DateTime TimeStamp { get; set; }
        public StationSetupType StationSetupType { get; set; }

        public string TargetRecordName { get; set; }

        public double HorizontalCircle { get; set; }
        public double VerticalCircle { get; set; }
        public double SlopDistance { get; set; }

        public FaceType FaceType { get; set; }

        /// <summary>
        /// Null until assigned, so code that reads resection points must check for null before
        /// iterating.
        /// </summary>
        public List<StationRecordResectionPoint> StationRecordResectionPoints { get; set; }
    }

    public class StationRecordResectionPoint
    {
        public string BacksightName { get; set; }

        public string BacksightCode { get; set; }
        public string SurveyMethod { get; set; }

        public double HorizontalCircle { get; set; }
        public double VerticalCircle { get; set; }
        public double SlopDistance { get; set; }

        public string TargetRecordName { get; set; }
    }

    /// <summary>
    /// TargetHeight and RawTargetHeight are set independently. Changing the raw measurement does
    /// not update TargetHeight, and RawTargetHeight stays null until assigned.
    /// </summary>
    public class TargetRecord
    {
        public int Index { get; set; }

        public string TotalStationSerialNumber { get; set; }

        public string PrismType { get; set; }

        public double PrismConstant { get; set; }

        public double TargetHeight { get; set; }

        public RawTargetHeight RawTargetHeight { get; set; }

        public DateTime TimeStamp { get; set; }
    }

    public class RawTargetHeight
    {
        public string MeasurementMethod { get; set; }

        public double MeasuredHeight { get; set; }

        public double HorizontalOffset { get; set; }

        public double VerticalOffset { get; set; }
    }

    
}
