/*
 * Holds a horizontal search angle that must stay within a minimum and a maximum fixed at
 * construction. The constructor sets both bounds and starts the angle at the minimum. After that
 * only the angle can change, and its setter rejects any value outside the bounds.
 */
using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;

using Brimeto.Brasatec.Interfaces;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    ///     Holds the horizontal angle of a search together with its valid range.
    /// </summary>
    public class SearchParameterHorizontalAngle : ISearchParameterHorizontalAngle
    {
        private double m_horizontalAngle; // double
        private double m_horizontalAngleMinimum; // double
        private double m_horizontalAngleMaximum; // double

        /// <summary>
        /// The starting angle is written to the field directly, so it is not checked against the
        /// maximum.
        /// </summary>
        public SearchParameterHorizontalAngle(double horizontalAngleMinimum, double horizontalAngleMaximum)
        {
            HorizontalAngleMinimum = horizontalAngleMinimum;
            HorizontalAngleMaximum = horizontalAngleMaximum;

            m_horizontalAngle = HorizontalAngleMinimum;
        }

        public SearchParameterType Type
        {
            get
            {
                return SearchParameterType.HorizontalAngle;
            }
        }
        public virtual double HorizontalAngle
        {
            get
            {
                return m_horizontalAngle;
            }
            set
            {
                // Both bounds are inclusive: with minimum 0 and maximum 400, 400 is stored, 400.5
                // throws here and -1 throws below. NaN fails both comparisons and is stored
                // unchecked.
                if (value > HorizontalAngleMaximum)
                {
                    throw new ArgumentOutOfRangeException("value", string.Format(Resources.ExceptionForAngle1IsOutofValidRangeWithAngle2, value, HorizontalAngleMaximum));
                }
                if (value < HorizontalAngleMinimum)
                {
                    throw new ArgumentOutOfRangeException("value", string.Format(Resources.ExceptionForAngle1IsOutofValidRangeWithMaximumIsAngle2, value, HorizontalAngleMinimum));
                }
                m_horizontalAngle = value;
            }
        }
        /// <summary>
        /// The setter is private, so the bounds change only in the constructor.
        /// </summary>
        public double HorizontalAngleMinimum
        {
            get
            {
                return m_horizontalAngleMinimum;
            }
            private set
            {
                m_horizontalAngleMinimum = value;
            }
        }
        public double HorizontalAngleMaximum
        {
            get
            {
                return m_horizontalAngleMaximum;
            }
            private set
            {
                m_horizontalAngleMaximum = value;
            }
        }
    }
}
