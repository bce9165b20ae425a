using System.Globalization;

namespace Utils.Pcl.Methods
{
    /// <summary>
    /// Numbers from text as the program writes them: invariant culture. Text that is no number
    /// gives NaN, or 0 for an integer.
    /// </summary>
    public static class ValueParseMethods
    {
        public static double DoubleParse(this string value)
        {
            double result;
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : double.NaN;
        }

        public static bool DoubleTryParse(this string value, out double result)
        {
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result);
        }

        public static int IntParse(this string value)
        {
            int result;
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0;
        }
    }
}
