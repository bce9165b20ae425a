using Brimeto.Brasatec.Core;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// This exception will be invoked if the compensator calibration was interrupted because
    /// - The servo turn calibration failed and the compensator tilt is awry, possibly due to the servo system not working correctly
    /// - The compensator tilt is out of range, possibly due to the compensator not able to self-correct too much of a tilt 
    /// - The compensator tilt is not stable, possibly due to ground vibrations or the compensator went into a bad state, this may happen
    ///   in strong cross-winds or due to defective internal compensator mechanics
    /// </summary>
    public class CompensatorCalibrationException : CalibrationException
    {
        /// <summary>
        /// Creates the <see cref="CompensatorCalibrationException"/>
        /// </summary>
        public CompensatorCalibrationException(bool servoTurnFailed, bool isTiltOutOfRange, bool isTiltNotStable) : base("Invalid compensator calibration.")
        {
            ServoTurnFailed = servoTurnFailed;
            IsTiltOutOfRange = isTiltOutOfRange;
            IsTiltNotStable = isTiltNotStable;
        }

        /// <summary>
        /// Gets if the servo turn calibration failed
        /// </summary>
        public bool ServoTurnFailed { get; private set; }
        
        /// <summary>
        /// Gets if the compensator tilt is out of range
        /// </summary>
        public bool IsTiltOutOfRange { get; private set; }

        /// <summary>
        /// Gets if the compensator tilt is not stable
        /// </summary>
        public bool IsTiltNotStable { get; private set; }
    }
}
