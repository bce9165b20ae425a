namespace Services.Pcl.Poco
{
    /// <summary>
    /// The base station's site, position and antenna.
    /// </summary>
    public class BaseConfig
    {
        public int BaseIndex { get; set; }

        public string BaseSiteName { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double Height { get; set; }

        public double AntennaRealHeight { get; set; }

        public BaseAntenna Antenna { get; set; }
    }
}
