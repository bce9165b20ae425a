/*
 * Byte-sized enums naming how exports and imports respond to errors.
 */
namespace Brimeto.Ems.Definition.Enums
{
	public enum ExportMode : byte
	{
		SkipErrors = 0,
		StopOnError = 1,
		All = 2,
	}

	public enum ImportMode : byte
	{
		SkipErrors = 0,
		ErrorRollBack = 1,
		Index = 2,
	}
}
