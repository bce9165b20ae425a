namespace Services.Pcl.Poco
{
    /// <summary>
    /// The settings of a static or stop-and-go survey report: the logging interval in seconds.
    /// </summary>
    public class StaticParamPoco : NamePoco
    {
        public int interval { get; set; }
    }
}
