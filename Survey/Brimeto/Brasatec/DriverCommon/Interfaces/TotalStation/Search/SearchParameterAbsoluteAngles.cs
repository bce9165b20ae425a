using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;


namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Holds the horizontal and vertical angle during a search.
    /// </summary>
    public class SearchParameterAbsoluteAngles : ISearchParameterAbsoluteAngles
    {
        /// <summary>
        /// Unlike the horizontal angle parameter, these angles have no range, so any double is
        /// accepted, NaN included.
        /// </summary>
        private double m_horizontalStartAngle; // double
        private double m_horizontalStopAngle; // double
        private double m_verticalAngle; // double
        /// <summary>
        /// Constructor to create a parameter.
        /// </summary>
        /// <param name="horizontalStartAngle">A horizontal start direction.</param>
        /// <param name="horizontalStopAngle">A horizontal stop direction.</param>
        /// <param name="verticalAngle">A vertical direction. </param>
        public SearchParameterAbsoluteAngles(double horizontalStartAngle, double horizontalStopAngle, double verticalAngle)
        {
            // Stored directly, so the constructor never throws, whatever values it is given.
            m_verticalAngle = verticalAngle;
            m_horizontalStartAngle = horizontalStartAngle;
            m_horizontalStopAngle = horizontalStopAngle;
        }  
        /// <summary>
        /// Gets the parameter type.
        /// </summary>
        public SearchParameterType Type
        {
            get
            {
                return SearchParameterType.AbsoluteAngles;
            }
        }
        /// <summary>
        /// Gets and sets the horizontal angle of the start position.
        /// </summary>
        public virtual double HorizontalStartAngle
        {
            // Start and stop are never compared, so a start after the stop is kept as given.
            get
            {
                return m_horizontalStartAngle;
            }
            // Overrides may add checks, since this setter is virtual.
            set
            {
                m_horizontalStartAngle = value;
            }
        }
        /// <summary>
        /// Gets and sets the horizontal angle of the stop position.
        /// </summary>
        public virtual double HorizontalStopAngle
        {
            get
            {
                return m_horizontalStopAngle;
            }
            set
            {
                m_horizontalStopAngle = value;
            }
        }
        /// <summary>
        /// Gets and sets the vertical angle.
        /// </summary>
        public virtual double VerticalAngle
        {
            get
            {
                return m_verticalAngle;
            }
            set
            {
                m_verticalAngle = value;
            }
        }
    }
}
