using SQLite.Net.Attributes;

namespace Brimeto.Ems.DomainModel
{
    /// <summary>
    /// A feature of a dataset: its geometry as text (Io.Wkt), its attributes as JSON, its flags
    /// (FeatureFlag and GeomFlags bits), its GeometryType, and its longitude/latitude box for
    /// queries by extent.
    /// </summary>
    [Table("Entity_Feature")]
    internal class FeatureEntity : TimestampedEntity
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [Indexed]
        public int DataSetId { get; set; }

        public short Flags { get; set; }

        public byte Type { get; set; }

        public string Geometry { get; set; }

        public string Properties { get; set; }

        public double MinX { get; set; }

        public double MinY { get; set; }

        public double MaxX { get; set; }

        public double MaxY { get; set; }
    }
}
