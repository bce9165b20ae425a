namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// A satellite by its number and system name.
    /// </summary>
    public class Satellite
    {
        public int No { get; set; }
        public string SatelliteType { get; set; }
    }
}
