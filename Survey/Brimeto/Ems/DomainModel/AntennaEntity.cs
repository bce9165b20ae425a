/*
 * Maps an antenna to the Entity_Antenna table. The two arrays are marked Ignore, so the table
 * never sees them; the JSON text properties stand in as their columns and convert on each read and
 * write.
 */
using SQLite.Net.Attributes;

namespace Brimeto.Ems.DomainModel
{
    /// <summary>
    /// An antenna: its measure methods and three offsets for each (horizontal, vertical, spare),
    /// stored as JSON text.
    /// </summary>
    [Table("Entity_Antenna")]
    internal class AntennaEntity
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public int Type { get; set; }

        public string Name { get; set; }

        [Ignore]
        public string[] MeasureMethods { get; set; }

        [Ignore]
        public double[] Offsets { get; set; }

        /// <summary>
        /// The getter serializes the current array each time the row is written, so changes to
        /// MeasureMethods are stored then; the setter, run on load, replaces the array.
        /// </summary>
        [Column("MeasureMethods")]
        public string MeasureMethodsJson
        {
            get { return PlatBase.JsonNetSerializer.Serialize(MeasureMethods); }
            set { MeasureMethods = PlatBase.JsonNetSerializer.Deserialize<string[]>(value); }
        }

        [Column("Offsets")]
        public string OffsetsJson
        {
            get { return PlatBase.JsonNetSerializer.Serialize(Offsets); }
            set { Offsets = PlatBase.JsonNetSerializer.Deserialize<double[]>(value); }
        }
    }
}
