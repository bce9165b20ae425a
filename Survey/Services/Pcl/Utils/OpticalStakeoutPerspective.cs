namespace Services.Pcl.Utils
{
    /// <summary>
    /// The stakeout screens name the view from the instrument station in two ways.
    /// </summary>
    public enum OpticalStakeoutPerspective
    {
        Station = 0,
        StationPerspective = Station,
    }
}
