using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Tilt observation, contains information about tilt on trunnion Axis and Sighting axis.
    /// </summary>
    public class TiltObservation: ITiltObservation
    {        
        /// <summary>
        /// Simple constructor
        /// </summary>
        /// <param name="trunnion">Tilt in radians on trunnion axis</param>
        /// <param name="sighting">Tilt in radians on sighting axis</param>
        public TiltObservation(double trunnion, double sighting)
        {
            // Values are stored as given in radians, with no range or NaN check. The object is
            // immutable after construction.
            Trunnion = trunnion;
            Sighting = sighting;
        }
        #region ITilt Members

        /// <summary>
        /// Tilt in radians on trunnion axis
        /// </summary>
        public double Trunnion { get; private set; }
        /// <summary>
        /// Tilt in radians on sighting axis
        /// </summary>
        public double Sighting { get; private set; }

        #endregion
    }
}
