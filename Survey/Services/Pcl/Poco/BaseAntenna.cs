namespace Services.Pcl.Poco
{
    /// <summary>
    /// The base antenna's height, and the mark it is measured to, by name.
    /// </summary>
    public class BaseAntenna
    {
        public double AntennaHeight { get; set; }

        public string MeasureTo { get; set; }
    }
}
