/*
 * Holds a single slope distance accuracy value. It is set once in the constructor and can only be
 * read afterwards, through the IDistanceAccuracyObservation interface.
 */
using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Distance accuracy observation.
    /// </summary>
    public class DistanceAccuracyObservation : IDistanceAccuracyObservation
    {
        #region Properties

        /// <summary>
        /// <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Observations.IDistanceAccuracyObservation.SlopeDistanceAccuracy" />
        /// </summary>
        public Double SlopeDistanceAccuracy { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for DistanceAccuracyObservation class.
        /// </summary>
        /// <param name="slopeDistanceAccuracy"></param>
        public DistanceAccuracyObservation(Double slopeDistanceAccuracy)
        {
            // The value is stored exactly as passed, with no range check, so a negative, zero or
            // NaN accuracy is kept unchanged.
            SlopeDistanceAccuracy = slopeDistanceAccuracy;
        }
        #endregion Constructors
    }
}
