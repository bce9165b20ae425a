namespace Brimeto.Ems.Io.JobXml
{
    using System.Collections.Generic;
    using Brimeto.Ems.Base.Interfaces;

    /// <summary>
    /// A reduced point; Index is the ID of its point record in the field books.
    /// </summary>
    public class JxlPoint
    {
        public IGeometry Geometry { get; set; }

        public Dictionary<string, string> Attributes { get; set; }

        public int Index { get; set; }
    }
}
