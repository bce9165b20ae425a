namespace Brimeto.Geodetic.Math
{
    public partial class DoubleComparer
    {
        public const double ANGULAR_UNIT_EPSILON_1E7 = 1e-7;
        public const double MINIMUM_UNIT_EPSILON_1E9 = 1e-9;
        public const double MAX_ANGULAR_DOT_PRODUCT_DISTANCE_1E10 = 1e-10;

        /// <summary>
        /// Compares two doubles to 15 significant digits, with an absolute precision of 1e-9 near zero.
        /// </summary>
        public static bool Equals(double lhs, double rhs)
        {
            return Equals(lhs, rhs, SignificantDigits._15, MINIMUM_UNIT_EPSILON_1E9);
        }

        /// <summary>
        /// Settles the cases that need no tolerance: exact equality, NaN and infinities.
        /// </summary>
        private static EvaluationState Equals(double lhs, double rhs, bool nanEqualsNan, out bool result)
        {
            result = false;
            if (double.IsNaN(lhs) || double.IsNaN(rhs))
            {
                result = nanEqualsNan && double.IsNaN(lhs) && double.IsNaN(rhs);
                return EvaluationState.Evaluated;
            }
            if (lhs == rhs)
            {
                result = true;
                return EvaluationState.Evaluated;
            }
            if (double.IsInfinity(lhs) || double.IsInfinity(rhs))
                return EvaluationState.Evaluated;
            return EvaluationState.NotEvaluated;
        }
    }
}
