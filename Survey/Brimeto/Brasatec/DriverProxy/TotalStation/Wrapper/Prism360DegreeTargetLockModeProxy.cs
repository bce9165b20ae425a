namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Lock modes for a 360° prism target.
    /// </summary>
    public enum Prism360DegreeTargetLockModeProxy
    {
        /// <summary>
        /// Active.
        /// </summary>
        PTLM_Active = 0,
        /// <summary>
        /// Short range optimization.
        /// </summary>
        PTLM_ShortRangeOptimization = 1
    }
}
