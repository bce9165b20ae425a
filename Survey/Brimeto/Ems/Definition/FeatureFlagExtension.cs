namespace Brimeto.Ems.Definition
{
    public static class FeatureFlagExtension
    {
        /// <summary>
        /// True when flags has every bit of flag.
        /// </summary>
        public static bool Contains(this FeatureFlag flags, FeatureFlag flag)
        {
            return (flags & flag) == flag;
        }
    }
}
