using System;

namespace Brimeto.Geodetic.Math
{
    /// <summary>
    /// Provides methods to compare floating point variables accounting for precision limitations.
    /// </summary>
    /// <remarks>
    /// Delphi code had Equals(x, y : Extended) and Equals(x, y : Double) (as well floats which were never used).
    /// However, SingleType restriction for generics was unavailable. That's why I created here an enum
    /// which has values: _1 = 1.._15 = 15
    /// </remarks>
    public partial class DoubleComparer
    {
        /// <summary>
        /// Compares two doubles using an absolute precision
        /// </summary>
        public static bool Equals(double lhs, double rhs, double prc)
        {
            // A negative tolerance is rejected because no difference could ever satisfy it.
            if (prc < 0)
                throw new ArgumentException();

            bool result;
            // The shared helper settles the special cases first. Only when it reports Evaluated is
            // its result returned; otherwise the plain absolute difference decides.
            if (Equals(lhs, rhs, true, out result) == EvaluationState.Evaluated)
                return result;

            return System.Math.Abs(lhs - rhs) <= prc;
        }

        /// <summary>
        /// Splits a value into a signed mantissa in [1, 10) and a base-10 exponent, e.g. -2500
        /// gives -2.5 and 3. Zero and NaN both give 0 and 0; infinities give ±1 and exponent 0.
        /// </summary>
        public static void MantissaExponent(double _val, out double mantissa, out int exponent)
        {
            if (_val == 0)
            {
                mantissa = 0;
                exponent = 0;
                return;
            }

            if (!double.IsNaN(_val))
            {
                if (double.IsNegativeInfinity(_val))
                {
                    mantissa = -1;
                    exponent = 0;
                    return;
                }
                if (double.IsPositiveInfinity(_val))
                {
                    mantissa = 1;
                    exponent = 0;
                    return;
                }

                // The logarithm is taken of the magnitude, since Log10 of a negative number is
                // NaN; the sign is restored afterwards.
                var d = System.Math.Abs(_val);
                double log = System.Math.Log10(d);
                exponent = (int) System.Math.Floor(log);

                mantissa = d/System.Math.Pow(10, exponent);
                if (_val < 0)
                    mantissa = mantissa*-1;
            }
            else
            {
                mantissa = exponent = 0;
            }
        }

        public static bool Equals(double lhs, double rhs, SignificantDigits significantDigits, double smallNumberPrecision)
        {
            bool result;
            // Any state other than NotEvaluated already holds the answer in result.
            var evaluationState = Equals(lhs, rhs, true, out result);
            if (evaluationState != EvaluationState.NotEvaluated)
                return result;

            double mantissa1;
            int exponent1;
            double mantissa2;
            int exponent2;
            
            // Example with 3 digits: 9.99 has exponent 0 and 10.0 has exponent 1. The smaller
            // mantissa is scaled to 0.999 against 1.0, and the difference of 0.001 is within 0.01,
            // so they are equal.
            MantissaExponent(rhs, out mantissa2, out exponent2);

            // compute mantissa
            MantissaExponent(lhs, out mantissa1, out exponent1);

            // adjust exponent of the smaller number
            if (exponent1 < exponent2)
                mantissa1 = mantissa1*System.Math.Pow(10, exponent1 - exponent2);
            else
                mantissa2 = mantissa2*System.Math.Pow(10, exponent2 - exponent1);

            // adjust precision
            int digits = (int) significantDigits;
            // we change power of ten instead of mantissa because a change in mantissa could result in ~ 10 (by means of up 
            // rounding), exceeding 10
            var prc = System.Math.Pow(10, -(digits - 1));
            // The mantissa test is relative to the larger exponent. Values near zero can differ
            // greatly in mantissa, so the absolute smallNumberPrecision is the fallback.
            if (System.Math.Abs(mantissa1 - mantissa2) <= prc)
                return true;

            // condition for small numbers
            return System.Math.Abs(lhs - rhs) <= smallNumberPrecision;
        }

        /// <summary>
        /// Number of significant digits to compare, from 1 to 15; the value is used directly as the
        /// digit count.
        /// </summary>
        public enum SignificantDigits
        {
            _1 = 1,
            _2 = 2,
            _3 = 3,
            _4 = 4,
            _5 = 5,
            _6 = 6,
            _7 = 7,
            _8 = 8,
            _9 = 9,
            _10 = 10,
            _11 = 11,
            _12 = 12,
            _13 = 13,
            _14 = 14,
            _15 = 15
        };

        enum EvaluationState { Evaluated, NotEvaluated };
    }
}
