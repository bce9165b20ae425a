/*
 * Maps a SQLite.Net table of geoid models, each keyed by a unique Name, that ties the VertCSEPSG
 * and VertDatumEPSG codes to a grid file name and a ReadOnly flag.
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
	/// GeoidModelEntity
	/// </summary>
    [Table("Entity_Crs_GeoidModel")]
    [Code(Dev.Peter)]
    internal class GeoidModelEntity : TimestampedEntity, IReadOnlyEntity
    {
		[NotNull]                    
		[Column("Name")]
		[PrimaryKey]
		public string Name { get; set; }

		
		[Indexed]
		[Column("SystemID")]
		[DefaultID]
		public int SystemID { get; set; }

		
		[Column("VertCSEPSG")]
		[DefaultID]
		public int VertCSEPSG { get; set; }

		
		[Column("VertDatumEPSG")]
		[DefaultID]
		public int VertDatumEPSG { get; set; }

		
        /// <summary>
        /// NOT NULL with no default attribute, so a row cannot be inserted without a grid file
        /// name.
        /// </summary>
        [NotNull]
		[Column("GridFileName")]
		public string GridFileName { get; set; }

		
		[Indexed]
		[Column("ReadOnly")]
		[DefaultBool]
		public bool ReadOnly { get; set; }
	}
}
