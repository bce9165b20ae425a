/*
 * Maps a SQLite.Net table of ellipsoids, each keyed by a unique Name and holding an EPSG code,
 * both semi-axis lengths and a ReadOnly flag for IReadOnlyEntity.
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
	/// EllipsoidEntity
	/// </summary>
    [Table("Entity_Crs_Ellipsoid")]
    [Code(Dev.Peter)]
    internal class EllipsoidEntity : TimestampedEntity, IReadOnlyEntity
    {
        
        /// <summary>
        /// Primary key and NOT NULL, so each name appears at most once, and inserting a row with a
        /// name already present fails at the database.
        /// </summary>
        [Column("Name")]
        [PrimaryKey]
        [NotNull]                     
		public string Name { get; set; }

		
		[Column("SystemID")]
		[Indexed]
		[DefaultID]
		public int SystemID { get; set; }

		
		[Column("EllipsoidEPSG")]
		[DefaultID]
		public int EllipsoidEPSG { get; set; }

		
		[Column("SemiMajorAxis")]
		[DefaultDouble]
		public double SemiMajorAxis { get; set; }

		
		[Column("SemiMinorAxis")]
		[DefaultDouble]
		public double SemiMinorAxis { get; set; }

		
		[Column("ReadOnly")]
		[Indexed]
		[DefaultBool]
		public bool ReadOnly { get; set; }       
	}
}
