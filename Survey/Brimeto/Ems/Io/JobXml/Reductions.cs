/*
 * Holds the list of reduced points read from a job.
 */
namespace Brimeto.Ems.Io.JobXml
{
    using System.Collections.Generic;

    public class Reductions
    {
        public List<JxlPoint> Items { get; set; }
    }
}
