using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors
{
    /// <summary>
    /// Class describing the collimation error used for correcting tracker observations
    /// </summary>
    public class TrackerCollimationError: CollimationErrorBase, ITrackerCollimationError
    {
        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="horizontalAngle">Horizontal collimation error in radians</param>
        /// <param name="verticalAngle">Vertical collimation error in radians</param>
        public TrackerCollimationError(double horizontalAngle, double verticalAngle)
            : base(horizontalAngle, verticalAngle)
        {
            
        }
    }
}
