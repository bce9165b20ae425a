/*
 * Maps a SQLite.Net table that pairs each unique Name with a shift grid file and a ReadOnly flag,
 * without the columns of TimestampedEntity.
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
	/// ShiftGridEntity
	/// </summary>
    [Table("Entity_Crs_ShiftGrid")]
    [Code(Dev.Peter)]
    internal class ShiftGridEntity : IReadOnlyEntity
    {
		
		[Column("Name")]
		[PrimaryKey]
		[NotNull]
		public string Name { get; set; }

		
		/// <summary>
		/// This property maps to the column named ProjectionGridFile, so raw SQL must use that
		/// column name.
		/// </summary>
		[Indexed]
		[Column("ProjectionGridFile")]
		[NotNull]
		public string ShiftGridFileName { get; set; }

		
		[Indexed]
		[Column("ReadOnly")]
		[DefaultBool]
		public bool ReadOnly { get; set; }
	}
}
