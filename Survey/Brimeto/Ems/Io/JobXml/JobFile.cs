namespace Brimeto.Ems.Io.JobXml
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A job XML file: the JOBFile attributes, its environment, the field book records (each point's
    /// records in one list, a record being its header and its flattened "Parent.Child" values) and the
    /// reduced points.
    /// </summary>
    public class JobFile
    {
        public string JobName { get; set; }

        public double VersionField { get; set; }

        public string ProductField { get; set; }

        public string ProductVersionField { get; set; }

        public string ProductDBVersionField { get; set; }

        public DateTime TimeStampField { get; set; }

        public string SchemaLocation { get; set; }

        public Environment Environment { get; set; }

        public List<List<Tuple<JxlNodeHeader, Dictionary<string, string>>>> FieldBooks { get; set; }

        public Reductions Reductions { get; set; }

        /// <summary>
        /// Whether the points read had grid coordinates (rather than WGS84 ones).
        /// </summary>
        public bool CoordinateFromGrid { get; set; }
    }
}
