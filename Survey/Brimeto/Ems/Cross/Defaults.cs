namespace Brimeto.Ems.Cross
{
    /// <summary>
    /// The values that stand for "not set": NaN for a measured value, 0 for an id (stored ids start
    /// at 1, and SRID 0 means WGS84 with no projection).
    /// </summary>
    public static class Defaults
    {
        public static bool IsDefaultValue(this double value)
        {
            return double.IsNaN(value);
        }

        public static bool IsDefaultId(int id)
        {
            return id == 0;
        }
    }
}
