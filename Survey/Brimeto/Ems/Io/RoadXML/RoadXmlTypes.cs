/*
 * Enums for a road definition's horizontal and vertical elements, the ways each is keyed in,
 * spiral forms and templates, plus a contract that reads and writes rxl files as a BrimetoRoad.
 * Each key-in method names the pair of values that fixes an element, such as radius and length for
 * an arc.
 */
namespace Brimeto.Ems.Io.RoadXML
{
	public enum CrosssectionInterpolationMethodType : int
	{
		Elevation = 0,
		CrossSlope = 1,
	}

	public enum DefinitionType : int
	{
		Road = 0,
		Alignment = 1,
		Polyline = 2,
	}

	/// <summary>
	/// Right is 0, so an unset direction means Right.
	/// </summary>
	public enum DirectionType : int
	{
		Right = 0,
		Left = 1,
	}

	public enum HorizKeyinArcMethodType : int
	{
		RadiusAndLength = 0,
		RadiusAndEndStation = 1,
		DeltaAngleAndRadius = 2,
		DeflectionAngleAndLength = 3,
		DeflectionAngleAndEndStation = 4,
		EndCoordinates = 5,
		ExistingPoint = 6,
		EndCoordinatesAndCentrePointCoordinates = 7,
		ExistingPointAndCentrePoint = 8,
	}

	public enum HorizKeyinSpiralMethodType : int
	{
		RadiusAndLength = 0,
		RadiusAndEndStation = 1,
	}

	public enum HorizKeyinStraightMethodType : int
	{
		AzimuthAndLength = 0,
		AzimuthAndEndStation = 1,
		UserDefinedCoordinates = 2,
		ExistingPoint = 3,
	}

	public enum HorizontalElementType : int
	{
		Arc = 0,
		EntrySpiral = 1,
		ExitSpiral = 2,
		Straight = 3,
	}

	public interface IRoadXMLHoster
	{
		/// <summary>
		/// ReadRxl returns the road read from the path; WriteRxl reports success as a bool.
		/// </summary>
		BrimetoRoad ReadRxl(string path);
		bool WriteRxl(string path, BrimetoRoad roadInfo);
	}

	public enum PICurveType : int
	{
		PI = 0,
		Circular = 1,
		SpiralArcSpiral = 2,
		SpiralSpiral = 3,
	}

	public enum PIKeyinMethodType : int
	{
		UserDefinedCoordinates = 0,
		ExistingPoint = 1,
	}

	public enum RoadStartMethodType : int
	{
		UserDefinedCoordinates = 0,
		ExistingPoint = 1,
	}

	public enum SpiralDefnType : int
	{
		Clothoid = 0,
		Cubic = 1,
		Bloss = 2,
		KoreanCubicParabola = 3,
		NSWCubicParabola = 4,
	}

	/// <summary>
	/// UserDefined is 0, so an unset TemplateType means UserDefined, not None.
	/// </summary>
	public enum TemplateType : int
	{
		UserDefined = 0,
		None = 1,
		Interpolate = 2,
	}

	public enum VerticalElementType : int
	{
		VerticalArc = 0,
		VerticalAsymmetricParabola = 1,
		VerticalParabola = 2,
		VerticalPoint = 3,
	}

	public enum VerticalKeyinMethodType : int
	{
		VPI = 0,
		StartAndEndPoints = 1,
	}
}
