using System;

namespace Services.Pcl.Utils
{
    /// <summary>
    /// The enum is used as bit flags; Contains with a flag of 0 is always true.
    /// </summary>
    public static class FeatureSourceTypeExt
    {
        /// <summary>
        /// 是否包含指定的FeatureSourceType
        /// </summary>
        /// <param name="flags"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static Boolean Contains(this FeatureSourceType flags, FeatureSourceType flag)
        {
            // True only when every bit of flag is set in flags.
            return (flags & flag) == flag;
        }
        /// <summary>
        /// 添加FeatureSourceType
        /// </summary>
        /// <param name="flags"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static FeatureSourceType Add(this FeatureSourceType flags, FeatureSourceType flag)
        {
            return flags | flag;
        }
        /// <summary>
        /// 移除FeatureSourceType
        /// </summary>
        /// <param name="flags"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static FeatureSourceType Remove(this FeatureSourceType flags, FeatureSourceType flag)
        {
            return flags & ~flag;
        }
    }
}
