namespace Brimeto.Ems.Io.JobXml
{
    /// <summary>
    /// A field book record's element name, ID (eight hex digits) and time stamp.
    /// </summary>
    public class JxlNodeHeader
    {
        public string NodeName { get; set; }

        public string Index { get; set; }

        public string TimeStamp { get; set; }
    }
}
