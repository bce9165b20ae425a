/*
 * An entity's read-only flag, which callers may also set.
 */
namespace Brimeto.Ems.DomainModel
{
	public interface IReadOnlyEntity
	{
		bool ReadOnly { get; set; }
	}
}
