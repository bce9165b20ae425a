namespace TotalStationBridge
{
    /// <summary>
    /// The driver's hidden strings, looked up in the obfuscator's string table (010's a.StringTable),
    /// whose resource is not in the repository.
    /// </summary>
    internal static class StringTable
    {
        public static string Get(int id)
        {
            return global::a.StringTable.Get(id);
        }

        public static string GetString(int id)
        {
            return Get(id);
        }

        public static string a(int id)
        {
            return Get(id);
        }
    }
}
