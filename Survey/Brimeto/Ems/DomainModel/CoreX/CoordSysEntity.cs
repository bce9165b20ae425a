using SQLite.Net.Attributes;

namespace Brimeto.Ems.DomainModel.CoreX
{
    /// <summary>
    /// A coordinate system of the CRS database, by system and zone name, with its parts as the
    /// JSON of ICrsManager.GetBytesFromCrs. The rows the database ships with are read-only.
    /// </summary>
    [Table("Entity_Crs_CoordSys")]
    internal class CoordSysEntity : TimestampedEntity, IReadOnlyEntity
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [Indexed, NotNull]
        public string SystemName { get; set; }

        [NotNull]
        public string ZoneName { get; set; }

        [NotNull]
        public string Definition { get; set; }

        [Indexed]
        public bool ReadOnly { get; set; }
    }
}
