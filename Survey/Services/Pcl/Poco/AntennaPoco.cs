namespace Services.Pcl.Poco
{
    /// <summary>
    /// The antenna in use with a receiver: its height, and the mark it is measured to.
    /// </summary>
    public class AntennaPoco
    {
        public BaseAntenna antenna { get; set; } = new BaseAntenna();
    }
}
