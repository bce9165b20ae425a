/*
 * Defines sensor readings and the GNSS status enums around them. ISensorReading gives each reading
 * a timestamp and a validity flag, and the GNSS and optical reading interfaces add their measured
 * values on top of it.
 */
using System;

namespace Brimeto.Ems.Definition
{
	internal enum GnssPositionDetailType : byte
	{
		None = 0,
		Autonomous = 1,
		CodeDiff = 2,
		PhaseDiff = 3,
		OmniSTARVBS = 4,
		OmniSTARXP = 5,
		OmniSTARHP = 6,
		OmniSTARHPPlusG2 = 7,
		CDGP = 8,
		CDGPS = 9,
		SBASPlus = 10,
		SBAS = 11,
		RTKAndRTKLocation = 12,
	}

	public enum GnssPositionDimension : byte
	{
		None = 0,
		ClockOnly = 1,
		Hgt = 2,
		LatLon = 3,
		LatLonHgt = 4,
	}

	public enum GnssSolutionType : byte
	{
		None = 0,
		Autonomous = 1,
		Differential = 2,
		RTKFloat = 3,
		RTKFixed = 4,
		RTX = 5,
		SBAS = 6,
		XFill = 7,
		HDRTK = 8,
	}

	/// <summary>
	/// The numbers do not follow a survey's lifecycle: Starting is 2, after Running's 1. Compare
	/// these states by equality, not by order.
	/// </summary>
	public enum GnssSurveyState : byte
	{
		None = 0,
		Running = 1,
		Starting = 2,
		NotRunning = 3,
		Ending = 4,
		LinkDown = 5,
	}

	public interface ISensorReading
	{
		DateTimeOffset TimeStamp { get; }
		bool IsValid { get; }
	}

	public interface IGnssPositionReading : ISensorReading
	{
		double Longitude { get; }
		double Latitude { get; }
		/// <summary>
		/// Height, epoch count, reference frame, RTX position type and the grid values are
		/// settable, so any holder of the interface can change them after the reading is produced;
		/// the rest are read-only.
		/// </summary>
		double Height { get; set; }
		string SolutionType { get; }
		string Datum { get; }
		string RtkStatus { get; }
		double HVelocity { get; }
		double VVelocity { get; }
		double Heading { get; }
		GnssPositionDimension Dimension { get; }
		double AgeOfCorrection { get; }
		int Epoch { get; }
		int NumOfEpochs { get; set; }
		string ReferenceSystemReferenceFrame { get; set; }
		double ReferenceSystemEpoch { get; }
		string RreferenceSystemTectonicPlate { get; }
		string RtxPositionType { get; set; }
		int NumOfSatsInUse { get; }
		double ClockOffset { get; }
		double ClockDrift { get; }
		double GDOP { get; }
		double PDOP { get; }
		double HDOP { get; }
		double VDOP { get; }
		double TDOP { get; }
		double HPrecision { get; }
		double VPrecision { get; }
		double RMS { get; }
		double East { get; set; }
		double North { get; set; }
		double Elevation { get; set; }
		double HeightCorrection { get; set; }
		bool IsNEECalculated { get; }
	}

	public interface IOpticalPositionReading : ISensorReading
	{
		double HorizontalAngle { get; }
		double VerticalAngle { get; }
		double SlopeDistance { get; }
		double HorizontalAnglePrecision { get; }
		double VerticalAnglePrecision { get; }
		double SlopeDistancePrecision { get; }
		double DirectionalPrecision { get; }
		double HorizontalAngleAccuracy { get; }
		double VerticalAngleAccuracy { get; }
		double SlopeDistanceAccuracy { get; }
		double Trunnion { get; }
		double Sighting { get; }
	}

	/// <summary>
	/// Values are sparse (1, 3, 4, 1001 and 1002), plus -1 for All; casting any other int gives an
	/// unnamed value, such as 2.
	/// </summary>
	public enum SensorType : int
	{
		All = -1,
		Accelerometer = 1,
		Orientation = 3,
		Gyroscope = 4,
		Gnss = 1001,
		AndroidInternalGps = 1002,
	}
}
