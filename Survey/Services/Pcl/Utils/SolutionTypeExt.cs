using System;

namespace Services.Pcl.Utils
{
    /// <summary>
    /// Flag helpers that return new values; the receiver is not changed.
    /// </summary>
    public static class SolutionTypeExt
    {
        /// <summary>
        /// 是否包含指定的SolutionType
        /// </summary>
        /// <param name="flags"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static Boolean Contains(this SolutionType flags, SolutionType flag)
        {
            // True only when all bits of flag are present; a flag of 0 always matches.
            return (flags & flag) == flag;
        }
        /// <summary>
        /// 添加SolutionType
        /// </summary>
        /// <param name="flags"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static SolutionType Add(this SolutionType flags, SolutionType flag)
        {
            return flags | flag;
        }
        /// <summary>
        /// 移除SolutionType
        /// </summary>
        /// <param name="flags"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static SolutionType Remove(this SolutionType flags, SolutionType flag)
        {
            return flags & ~flag;
        }
        /// <summary>
        /// Whether the solution was computed against a reference station (RTK float or fixed,
        /// differential), so the point is recorded as deltas from that base.
        /// </summary>
        public static Boolean hasReferenceStation(this SolutionType flags)
        {
            return (flags & (SolutionType.RTKFloat | SolutionType.Differential | SolutionType.RtkFixed)) != SolutionType.None;
        }
    }
}
