using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Directional precision observation.
    /// </summary>
    public class DirectionalPrecisionObservation : IDirectionalPrecisionObservation
    {
        #region Properties
        /// <summary>
        /// <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Observations.IDirectionalPrecisionObservation.DirectionalPrecision" />
        /// </summary>
        public double DirectionalPrecision { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor for DirectionalPrecisionObservation class.
        /// </summary>
        /// <param name="directionalPrecision">Directional precision. <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Observations.IDirectionalPrecisionObservation.DirectionalPrecision" /></param>
        public DirectionalPrecisionObservation(double directionalPrecision)
        {
            // The value is stored as given, with no range check. Validation of directional
            // precision happens only on the measurement parameter, not on observations.
            DirectionalPrecision = directionalPrecision;
        }
        #endregion Constructors
    }
}
