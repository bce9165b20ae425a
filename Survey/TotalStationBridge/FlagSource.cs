namespace TotalStationBridge
{
    /// <summary>
    /// The driver's hidden constants, looked up in the obfuscator's constant table (010's
    /// a.ConstantTable), whose resource is not in the repository.
    /// </summary>
    internal static class FlagSource
    {
        public static int c(int index)
        {
            return global::a.ConstantTable.GetInt32(index);
        }

        public static double f(int index)
        {
            return global::a.ConstantTable.GetDouble(index);
        }
    }
}
