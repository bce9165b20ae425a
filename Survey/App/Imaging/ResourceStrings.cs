namespace App.Imaging
{
    /// <summary>
    /// The camera driver's hidden strings, looked up in the obfuscator's string table (010's
    /// a.StringTable), whose resource is not in the repository.
    /// </summary>
    internal static class ResourceStrings
    {
        public static string GetResource(int id)
        {
            return global::a.StringTable.Get(id);
        }
    }
}
