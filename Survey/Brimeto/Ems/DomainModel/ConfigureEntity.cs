using SQLite.Net.Attributes;

namespace Brimeto.Ems.DomainModel
{
    /// <summary>
    /// A setting of IConfigureManager: a name, its value and whether it may change.
    /// </summary>
    [Table("Entity_Configure")]
    internal class ConfigureEntity : TimestampedEntity, IReadOnlyEntity
    {
        [PrimaryKey]
        public string Name { get; set; }

        public string Value { get; set; }

        public bool ReadOnly { get; set; }
    }
}
