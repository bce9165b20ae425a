namespace Brimeto.Ems.Io.JobXml
{
    using Brimeto.Ems.Definition;
    using Brimeto.Ems.Lsi;

    /// <summary>
    /// The job's time zone and coordinate systems; the default system is used for points that the
    /// job's own system cannot transform.
    /// </summary>
    public class Environment
    {
        public TimeZone TimeZone { get; set; }

        public ICrs CoordinateSystem { get; set; }

        public ICrs CoordinateSystemDefault { get; set; }

        public bool IsSouthAzimuthGridOnly { get; set; }

        public CoordinateSystemType CoordinateSystemType { get; set; }
    }
}
