namespace Services.Pcl.Poco
{
    /// <summary>A code that a point may carry; the road stakeout keeps a list of them.</summary>
    public class PointCode
    {
    }
}
