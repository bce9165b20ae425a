/*
 * Checks preconditions and throws at the first failure: ArgumentNullException for null,
 * ArgumentException for a false argument condition, InvalidOperationException for a false state
 * condition. The string checks run the null check first, so a null string never reaches the length
 * test.
 */
using System;

namespace Brimeto.Ems.Cross
{
    /// <summary>
    /// Argument and state checks that throw when they fail.
    /// </summary>
    public static class Requires
    {
        /// <summary>
        /// For a non-nullable value type the comparison is never true, so this never throws.
        /// </summary>
        public static void NotNull<T>(T value, string parameterName)
        {
            if (value == null)
                throw new ArgumentNullException(parameterName);
        }

        public static void NotNullOrEmpty(string value, string parameterName)
        {
            NotNull(value, parameterName);
            Argument(value.Length > 0, parameterName, "The value must not be empty.");
        }

        public static void NotNullOrWhiteSpace(string value, string parameterName)
        {
            NotNull(value, parameterName);
            // Only white space is trimmed away, so "  " is rejected while " a " passes.
            Argument(value.Trim().Length > 0, parameterName, "The value must not be empty or white space.");
        }

        public static void Argument(bool condition, string parameterName, string message)
        {
            if (!condition)
                throw new ArgumentException(message, parameterName);
        }

        public static void ValidState(bool condition, string message)
        {
            if (!condition)
                throw new InvalidOperationException(message);
        }
    }
}
