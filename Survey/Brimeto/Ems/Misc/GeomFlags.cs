namespace Brimeto.Ems.Misc
{
    /// <summary>
    /// Bits of FeatureEntity.Flags beside those of FeatureFlag (1, 2, 4). Active shares the bit of
    /// FeatureFlag.StakeOutPoint, so an imported feature is a point to stake out, as every point
    /// imported from job XML is; HasProjectedXyz takes a bit of its own.
    /// </summary>
    internal static class GeomFlags
    {
        public const short Active = 1;
        public const short HasProjectedXyz = 8;
    }
}
