/*
 * Describes one parameter rule by name, value type, requirement kind and text, with byte-sized
 * enums for those kinds.
 */
namespace Brimeto.Ems.Definition
{
	public interface IParameterRule
	{
		string Name { get; }
		ParameterValueType ValueType { get; }
		ParameterRequirement Requirement { get; }
		string Description { get; }
	}

	public enum ParameterRequirement : byte
	{
		M = 0,
		O = 1,
	}

	public enum ParameterValueType : byte
	{
		String = 0,
		Integer = 1,
		Double = 2,
		Bool = 3,
	}
}
