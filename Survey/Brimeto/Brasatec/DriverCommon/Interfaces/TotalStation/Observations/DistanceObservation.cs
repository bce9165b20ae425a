using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Distance observation.
    /// </summary>
    public class DistanceObservation : IDistanceObservation
    {
        #region Properties

        /// <summary>
        /// <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Observations.IDistanceObservation.SlopeDistance" />
        /// </summary>
        public Double SlopeDistance { get; private set; }

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor for DistanceObservation class.
        /// </summary>
        /// <param name="slopeDistance">Slope distance</param>
        public DistanceObservation(Double slopeDistance)
        {
            // The slope distance is stored as given, with no check for negative or non-finite
            // values. It cannot change after construction.
            SlopeDistance = slopeDistance;
        }

        #endregion Constructors
    }
}
