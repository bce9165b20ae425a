/*
 * Maps a SQLite.Net table of datums. Each row links a local and a global set of EPSG codes and
 * stores three translations, three rotations, a scale value, a direction and shift-grid file
 * names. Name is only indexed, not a key, so the table itself allows several rows with the same
 * name.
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
	/// DatumEntity
	/// </summary>
    [Table("Entity_Crs_Datum")]
    [Code(Dev.Peter)]
    internal class DatumEntity : TimestampedEntity, IReadOnlyEntity
    {
	
		[Indexed]                           
        [NotNull]
		[Column("Name")]
		public string Name { get; set; }

		
		/// <summary>
		/// Indexed for lookup but, like Name, carries no uniqueness constraint.
		/// </summary>
		[Indexed]                           
		[DefaultID]
		[Column("SystemID")]
		public int SystemID { get; set; }

		
		[DefaultDatumType]
		[Column("Type")]
		public Ems.CoreX.DatumType Type { get; set; }

		
		/// <summary>
		/// The EPSG codes below form a Local set and a Global set, each with GeogCS, GeocCS and
		/// Datum entries, with DatumTransfoEPSG between the two sets.
		/// </summary>
		[Column("LocalGeogCSEPSG")]
		[DefaultID]
		public int LocalGeogCSEPSG { get; set; }

		
		[DefaultID]
		[Column("LocalGeocCSEPSG")]
		public int LocalGeocCSEPSG { get; set; }

		
		[Column("LocalDatumEPSG")]
		[DefaultID]
		public int LocalDatumEPSG { get; set; }

		
		[DefaultID]
		[Column("DatumTransfoEPSG")]
		public int DatumTransfoEPSG { get; set; }

		
		[Column("GlobalGeogCSEPSG")]
		[DefaultID]
		public int GlobalGeogCSEPSG { get; set; }

		
		[Column("GlobalGeocCSEPSG")]
		[DefaultID]
		public int GlobalGeocCSEPSG { get; set; }

		
		[Column("GlobalDatumEPSG")]
		[DefaultID]
		public int GlobalDatumEPSG { get; set; }

		
		[Column("Default")]
		[DefaultBool]
		public bool Default { get; set; }          
		
		/// <summary>
		/// NOT NULL with no default attribute, so every datum insert needs a non-null value here;
		/// it is a plain string with no foreign-key attribute.
		/// </summary>
		[NotNull]
		[Column("Ellipsoid")]
		public string Ellipsoid { get; set; }
		
		[Column("Direction")]
		[DefaultDatumDirectionType]
		public Ems.CoreX.DatumDirectionType Direction { get; set; }

		
		[Column("TranslationX")]
		[DefaultDouble]
		public double TranslationX { get; set; }

		
		[Column("TranslationY")]
		[DefaultDouble]
		public double TranslationY { get; set; }

		
		[Column("TranslationZ")]
		[DefaultDouble]
		public double TranslationZ { get; set; }

		
		[Column("RotationX")]
		[DefaultDouble]
		public double RotationX { get; set; }

		
		[Column("RotationY")]
		[DefaultDouble]
		public double RotationY { get; set; }

		
		[Column("RotationZ")]
		[DefaultDouble]
		public double RotationZ { get; set; }

		
		[Column("Scaleppm")]
		[DefaultDouble]
		public double Scaleppm { get; set; }
		
		/// <summary>
		/// The four file-name columns that follow all use DefaultString, unlike the NOT NULL
		/// Ellipsoid column above.
		/// </summary>
		[Column("FileName")]
		[DefaultString]
		public string FileName { get; set; }

		
		[Column("LatitudeShiftGridFileName")]
		[DefaultString]
		public string LatitudeShiftGridFileName { get; set; }

		
		[Column("LongitudeShiftGridFileName")]
		[DefaultString]
		public string LongitudeShiftGridFileName { get; set; }

		
		[Column("HeightShiftGridFileName")]
		[DefaultString]
		public string HeightShiftGridFileName { get; set; }

		
		[Indexed]
		[Column("ReadOnly")]
		[DefaultBool]
		public bool ReadOnly { get; set; }
	}
}
