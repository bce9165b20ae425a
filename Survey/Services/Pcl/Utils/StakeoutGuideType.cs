namespace Services.Pcl.Utils
{
    /// <summary>
    /// How the way to a stakeout target is shown: forward/backward and left/right distances with
    /// the arrow, or the distances to north and east. The screens name each of the two in their
    /// own words.
    /// </summary>
    public enum StakeoutGuideType
    {
        ForwardLeftward = 0,
        GridRightAndForward = ForwardLeftward,
        Static_Direction = ForwardLeftward,
        travelerArrow = ForwardLeftward,
        NorthAndEast = 1,
        Traffic_Lights = NorthAndEast,
        offsetValues = NorthAndEast,
    }
}
