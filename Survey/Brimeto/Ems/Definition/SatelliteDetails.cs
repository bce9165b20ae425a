namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// A tracked satellite: its number and system, elevation and azimuth in degrees, the signal to
    /// noise ratio of each band, and whether it is used and enabled.
    /// </summary>
    public class SatelliteDetails
    {
        public int Number { get; set; }
        public string Type { get; set; }
        public double Elevation { get; set; }
        public double Azimuth { get; set; }
        public double SNR1 { get; set; }
        public double SNR2 { get; set; }
        public double SNR2C { get; set; }
        public double SNR5 { get; set; }
        public bool Used { get; set; }
        public bool Enable { get; set; }
    }
}
