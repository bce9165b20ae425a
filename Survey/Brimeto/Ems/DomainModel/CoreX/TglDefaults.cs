/*
 * Compile-time defaults for a coordinate-system setup: no origin, azimuth, Denmark zone, datum,
 * datum direction or projection, metres for lengths, and grid coordinates that increase to the
 * north and east.
 */
namespace Brimeto.Ems.DomainModel.CoreX
{
	/// <summary>
	/// Because they are constants, these values can also serve as default parameter values and
	/// attribute arguments.
	/// </summary>
	internal static class TglDefaults
	{
		public const Brimeto.Ems.CoreX.OriginType TypeOfOrigin = Brimeto.Ems.CoreX.OriginType.None;
		public const Brimeto.Ems.CoreX.AzimuthType TypeOfAzimuth = Brimeto.Ems.CoreX.AzimuthType.None;
		public const Brimeto.Ems.CoreX.DenmarkZoneType TypeOfDenmarkZone = Brimeto.Ems.CoreX.DenmarkZoneType.None;
		public const Brimeto.Ems.CoreX.LengthUnitsType TypeOfLengthUnits = Brimeto.Ems.CoreX.LengthUnitsType.Metres;
		public const Brimeto.Ems.CoreX.GridOrientType TypeOfGridOrient = Brimeto.Ems.CoreX.GridOrientType.IncreasingNorthEast;
		public const Brimeto.Ems.CoreX.DatumType TypeOfDatum = Brimeto.Ems.CoreX.DatumType.NoDatum;
		public const Brimeto.Ems.CoreX.DatumDirectionType TypeOfDatumDirection = Brimeto.Ems.CoreX.DatumDirectionType.None;
		public const Brimeto.Ems.CoreX.ProjectionType TypeOfProjection = Brimeto.Ems.CoreX.ProjectionType.None;
	}
}
