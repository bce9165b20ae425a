/*
 * Maps a SQLite.Net table that pairs each unique Name with a projection grid file and a ReadOnly
 * flag; unlike most entities here, it does not derive from TimestampedEntity.
 */
using SQLite.Net.Attributes;
using Brimeto.Ems.Cross;
using System.Diagnostics.Contracts;
using System.ComponentModel;
using System.Composition;

namespace Brimeto.Ems.DomainModel.CoreX
{
	using Dev = Developers;

    /// <summary>
	/// ProjectionGridEntity
	/// </summary>
    [Table("Entity_Crs_ProjectionGrid")]
    [Code(Dev.Peter)]
    internal class ProjectionGridEntity : IReadOnlyEntity
    {
		
		[Column("Name")]
		[PrimaryKey]
		[NotNull]
		public string Name { get; set; }

		
		[Indexed]
		[Column("ProjectionGridFile")]
		[NotNull]
		public string ProjectionGridFile { get; set; }

		
		[Indexed]
		[Column("ReadOnly")]
		[DefaultBool]
		public bool ReadOnly { get; set; }	
	}
}
