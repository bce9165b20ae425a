namespace Brimeto.Ems.Io.JobXml
{
    using System.Collections.Generic;

    /// <summary>
    /// A field book point record read back: its ID and its values under "Parent.Child" keys.
    /// </summary>
    public class PointRecord
    {
        public PointRecord(string id)
        {
            ID = id;
            Information = new Dictionary<string, string>();
        }

        public string ID { get; private set; }

        public Dictionary<string, string> Information { get; private set; }
    }
}
