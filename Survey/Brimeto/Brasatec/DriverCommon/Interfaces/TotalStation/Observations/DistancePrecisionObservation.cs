/*
 * Holds a single slope distance precision value. It is set once in the constructor and can only be
 * read afterwards, through the IDistancePrecisionObservation interface.
 */
using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Distance precision observation.
    /// </summary>
    public class DistancePrecisionObservation : IDistancePrecisionObservation
    {
        #region Properties

        /// <summary>
        /// <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Observations.IDistancePrecisionObservation.SlopeDistancePrecision" />
        /// </summary>
        public Double SlopeDistancePrecision { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for DistancePrecisionObservation class.
        /// </summary>
        /// <param name="slopeDistancePrecision"></param>
        public DistancePrecisionObservation(Double slopeDistancePrecision)
        {
            // The value is stored exactly as passed, with no range check, so a negative, zero or
            // NaN precision is kept unchanged.
            SlopeDistancePrecision = slopeDistancePrecision;
        }
        #endregion Constructors
    }
}
