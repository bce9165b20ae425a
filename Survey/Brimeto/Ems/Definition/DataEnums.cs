using System;

namespace Brimeto.Ems.Definition
{
	/// <summary>
	/// What a feature is for; a feature may be several at once. All (or ANY) has every bit.
	/// </summary>
	[Flags]
	public enum FeatureFlag : short
	{
		StakeOutPoint = 1,
		PreplanPoint = 2,
		SurveyControlPoint = 4,
		All = StakeOutPoint | PreplanPoint | SurveyControlPoint,
		ANY = All,
	}

	public enum DataSetType : byte
	{
		Vector = 0,
		Normal = Vector,
	}

	/// <summary>
	/// The sign of a turn, used as the sign of the curvature: left is -1, right is +1.
	/// </summary>
	public enum LineDirection
	{
		Undefined = 0,
		Left = -1,
		Right = 1,
	}

	/// <summary>
	/// How a coordinate's X and Y are to be read: LLH has X = latitude and Y = longitude, NEE has
	/// X = north and Y = east, XYZ is earth-centred cartesian. GeodeticGrid is a grid coordinate
	/// already in the target projection, SpxAsIs one taken as it is.
	/// </summary>
	public enum CoordinateType : byte
	{
		LLH = 0,
		NEE = 1,
		XYZ = 2,
		GeodeticGrid = 3,
		SpxAsIs = 4,
		Spatial = LLH,
		Geodetic = LLH,
		Projected = NEE,
		Grid = NEE,
	}

	/// <summary>
	/// The kind of coordinate system a job carries: a defined system (CS), or a transverse
	/// transformation received from the reference station (RTCM), kept in an .rtd file.
	/// </summary>
	public enum CoordinateSystemType : byte
	{
		CS = 0,
		Transverse = 1,
	}

	public enum TransitionType
	{
		Clothoid = 0,
	}

	/// <summary>
	/// How a point was made; the names are written as they are into job XML. Unknown is zero, the
	/// value a name that cannot be parsed leaves.
	/// </summary>
	public enum PointCreationType
	{
		Unknown = 0,
		Coordinates,
		CogoCalculated,
		FromABaseline,
		DistanceDistanceIntersection,
		BearingAndDistanceFromAPoint,
		BearingDistancePointIntersection,
		TurnedAngleAndDistance,
		Resection,
		DirectReading,
		AngleOnly,
		AngleOffset,
		HorizontalAngleOffset,
		VerticalAngleOffset,
		DistanceOffset,
		GpsStaticObservation,
		GpsStakeOutObservation,
		GpsRTKControlPoint,
		GpsContinuousTimePoint,
		GpsContinuousDistancePoint,
		GpsContinuousOffsetLeftPoint,
		GpsContinuousOffsetRightPoint,
	}
}
