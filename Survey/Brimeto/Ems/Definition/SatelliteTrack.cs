namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// Whether the receiver tracks one satellite system or signal, named by Type.
    /// </summary>
    public class SatelliteTrack
    {
        public string Type { get; set; }
        public bool IsTrack { get; set; }
    }
}
