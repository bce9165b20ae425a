/*
 * Maps a dataset to Entity_DataSet: an auto-numbered id, a required name, a Srid and a type kept
 * as a byte.
 */
using SQLite.Net.Attributes;

namespace Brimeto.Ems.DomainModel
{
    [Table("Entity_DataSet")]
    internal class DataSetEntity : TimestampedEntity
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [NotNull]
        public string Name { get; set; }

        public int Srid { get; set; }

        public byte Type { get; set; }
    }
}
