namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Strategy used to search for a target.
    /// </summary>
    public enum SearchModeProxy
    {
        /// <summary>
        /// Target by target.
        /// </summary>
        SM_TargetByTarget = 0,
        /// <summary>
        /// Coarse and fine.
        /// </summary>
        SM_CoarseAndFine = 1,
        TREE = 2,
        WINDOW = 3
    }
}
