/*
 * Maps one SQLite.Net table row that records version numbers and the last system ID, with
 * timestamp columns supplied by the TimestampedEntity base.
 */
using SQLite.Net.Attributes;
using Brimeto.Ems.Cross;
using System.Diagnostics.Contracts;
using System.Composition;

namespace Brimeto.Ems.DomainModel.CoreX
{
	using Dev = Developers;

    /// <summary>
	/// DBVersionEntity
	/// </summary>
    [Table("Entity_Crs_DBVersion")]
    [Code(Dev.Peter)]
    internal class DBVersionEntity : TimestampedEntity
    {
		
		[Column("Version")]
		[DefaultDouble]
		public double Version { get; set; }

		
		/// <summary>
		/// An integer column, stored apart from the double-valued Version column above.
		/// </summary>
		[Column("DatabaseVersion")]
		[DefaultID]
		public int DatabaseVersion { get; set; }

		
		[Column("LastSystemID")]
		[DefaultID]
		public int LastSystemID { get; set; }     
	}
}
