using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Encapsulates the definition of the assumption angles of the mulit target search, relative to the current position of the instrument. So the
    /// angles are measured clockwise to the right and counter clockwise to the left. By default the horizontal angles are centered at 0°, holding
    /// from -180° to +180°. The values -180 and 180° are the same position, but the response will have 180° most of the times.
    /// 
    /// horizontalAngleMinimum =
    /// -180° -----> 180°
    ///         ^
    ///         |
    /// horizontalAngleMaximum =
    /// </summary>
    public class SearchParameterRelativeAngles : ISearchParameter, ISearchParameterRelativeAngles
    {
        /// <summary>
        /// Holds the current horizontal position; the setter keeps it within
        /// HorizontalAngleMinimum..HorizontalAngleMaximum, and the limits have no public setter, so
        /// the range is fixed once constructed.
        /// </summary>
        private double m_HorizontalAngle;
        private double m_VerticalAngle;

        /// <summary>
        /// Initializes the angles from where the total station is supposed to look for prisms.
        /// </summary>
        /// <param name="verticalAngleMinimum">The bottom vertical angular limit of the instrument.</param>
        /// <param name="verticalAngleMaximum">The top vertical angular limit of the instrument.</param>
        /// <param name="horizontalAngleMinimum">
        /// The left horizontal angular limit of the instrument,
        /// by default it is relative to 0° and holds the values from -180° to 180°
        /// </param>
        /// <param name="horizontalAngleMaximum">
        /// The right horizontal angular limit of the instrument,
        /// by default it is relative to 0° and holds the values from -180° to 180°
        /// </param>
        public SearchParameterRelativeAngles(double verticalAngleMinimum, double verticalAngleMaximum, double horizontalAngleMinimum, double horizontalAngleMaximum)
        {
            // The limits must be assigned before the angles below, because the angle setters
            // compare against them. The constructor never checks that a minimum is below its
            // maximum.
            VerticalAngleMinimum = verticalAngleMinimum;
            VerticalAngleMaximum = verticalAngleMaximum;
            HorizontalAngleMinimum = horizontalAngleMinimum;
            HorizontalAngleMaximum = horizontalAngleMaximum;
            // Writes the backing fields directly instead of going through the setters, so
            // construction never throws; the start position is the lower limit of each range, for
            // example -180 when the horizontal range is -180 to 180.
            m_HorizontalAngle = HorizontalAngleMinimum;
            m_VerticalAngle = VerticalAngleMinimum;
        }

        #region ISearchParameter Members

        /// <summary>
        /// Returns the type of the parameter.
        /// </summary>
        public SearchParameterType Type
        {
            get { return SearchParameterType.RelativeAngles; }
        }

        #endregion

        #region ISearchParameterRelativeAngles Members

        /// <summary>
        /// Defines the center point of the search range.
        /// </summary>
        public virtual double HorizontalAngle
        {
            get { return m_HorizontalAngle; }
            set
            {
                // Both bounds are inclusive: with a range of -180 to 180, the value 180 is
                // accepted and 180.5 throws. If the minimum is larger than the maximum, every
                // value fails one of the two checks.
                if (value > HorizontalAngleMaximum)
                    throw new ArgumentOutOfRangeException(CommandIdString.HorizontalAngle,
                            String.Format(Messages.VALUE_EXCEEDS_MAXIMUM_LIMIT,
                                            value, HorizontalAngleMaximum));
                if (value < HorizontalAngleMinimum)
                    throw new ArgumentOutOfRangeException(CommandIdString.HorizontalAngle,
                            String.Format(Messages.VALUE_UNDERCUTS_MINIMUM_LIMIT,
                                            value, HorizontalAngleMinimum));
                // Reached only when the value lies within both limits, so a rejected value leaves
                // the previous angle unchanged.
                m_HorizontalAngle = value;
            }
        }

        /// <summary>
        /// Defines the center point of the search range.
        /// </summary>
        public virtual double VerticalAngle
        {
            get { return m_VerticalAngle; }
            set
            {
                // The same inclusive check as the horizontal angle, applied to the vertical
                // limits; a value equal to either limit is stored.
                if (value > VerticalAngleMaximum)
                    throw new ArgumentOutOfRangeException(CommandIdString.VerticalAngle,
                            String.Format(Messages.VALUE_EXCEEDS_MAXIMUM_LIMIT,
                                            value, VerticalAngleMaximum));
                if (value < VerticalAngleMinimum)
                    throw new ArgumentOutOfRangeException(CommandIdString.VerticalAngle,
                            String.Format(Messages.VALUE_UNDERCUTS_MINIMUM_LIMIT,
                                            value, VerticalAngleMinimum));
                m_VerticalAngle = value;
            }
        }

        /// <summary>
        /// Defines the bottom limit of the vertical range.
        /// </summary>
        public double VerticalAngleMinimum { get; private set; }

        /// <summary>
        /// Defines the top limit of the vertical range.
        /// </summary>
        public double VerticalAngleMaximum { get; private set; }

        /// <summary>
        /// Defines the left limit of the horizontal range.
        /// (The minimum horizontal angle relative to the center point)
        /// </summary>
        public double HorizontalAngleMinimum { get; private set; }

        /// <summary>
        /// Defines the right limit of the horizontal range.
        /// (The maximum horizontal angle relative to the center point)
        /// </summary>
        public double HorizontalAngleMaximum { get; private set; }

        #endregion
    }
}
