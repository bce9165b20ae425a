namespace App.Imaging
{
    /// <summary>
    /// The camera driver's hidden constants, looked up in the obfuscator's constant table (010's
    /// a.ConstantTable), whose resource is not in the repository.
    /// </summary>
    internal static class ConstantData
    {
        public static int GetInt(int index)
        {
            return global::a.ConstantTable.GetInt32(index);
        }
    }
}
