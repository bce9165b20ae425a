using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Corrections
{
    /// <summary>
    /// Offset correction to be applied to tilt observations. 
    /// The offset is calculated in tilt calibration 
    /// and is always applied to all tilt observations.
    /// </summary>
    public class TiltOffset : ITiltOffset
    {
        /// <summary>
        /// Simple constructor
        /// </summary>
        /// <param name="trunnion">The tilt offset to apply to the tilt trunnion</param>
        /// <param name="sighting">The tilt offset to apply to the tilt sighting</param>
        public TiltOffset(double trunnion, double sighting)
        {
            // Assignment order has no effect because the setters are plain. Both offsets are fixed
            // after construction and stored without range checks.
            Sighting = sighting;
            Trunnion = trunnion;
        }
        #region ITiltOffset Members

        /// <summary>
        /// The tilt offset on trunnion
        /// </summary>
        public double Trunnion { get; private set; }
        /// <summary>
        /// The tilt offset on sighting
        /// </summary>
        public double Sighting { get; private set; }

        #endregion
    }
}
