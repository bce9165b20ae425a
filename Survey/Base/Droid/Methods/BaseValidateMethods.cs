using System.Globalization;

namespace Base.Droid.Methods
{
    public static class BaseValidateMethods
    {
        /// <summary>Whether the text is empty, or not a number in the invariant culture.</summary>
        public static bool IsNullWhiteSpaceOrNaN(this string text)
        {
            double value;
            return string.IsNullOrWhiteSpace(text)
                || !double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) || double.IsNaN(value);
        }
    }
}
