using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// This exception will be invoked if the autolock calibration was interrupted because
    /// the calibration measurement the total station took is invalid.
    /// The property <see cref="Position"/> holds the '<see cref="IObservationContainer"/>' measured with which you can check the position the
    /// total station was pointing to.
    /// <para>
    /// The properties <see cref="IsVerticalAngleOutOfRange"/>, <see cref="IsDistanceOutOfRange"/>, <see cref="IsTargetTooSmall"/>,
    /// <see cref="IsTargetEnvironmentDisturbed"/> and <see cref="IsInternalAccuracyOutOfRange"/> indicates the reason why the position is invalid
    /// <list type="bullet">
    ///     <item><see cref="IsVerticalAngleOutOfRange" />: Target position is vertically out of calibration range</item>
    ///     <item><see cref="IsDistanceOutOfRange" />: Target position is horizontally out of calibration range</item>
    ///     <item><see cref="IsTargetTooSmall" />: Reflector/target is too small</item>
    ///     <item><see cref="IsTargetEnvironmentDisturbed" />: Vibration etc. occured</item>
    ///     <item><see cref="IsInternalAccuracyOutOfRange" />: Target angle and distance measurement accuracy insufficient</item>
    /// </list>
    /// </para>
    /// </summary>
    public class InvalidCalibrationPositionException : CalibrationException
    {
        /// <summary>
        /// Creates the <see cref="InvalidCalibrationPositionException"/>
        /// </summary>
        public InvalidCalibrationPositionException(IObservationContainer position, bool isVerticalAngleOutOfRange, bool isDistanceOutOfRange, bool isTargetTooSmall, bool isTargetEnvironmentDisturbed, bool isInternalAccuracyOutOfRange) : base("Invalid calibration position collected.")
        {
            Position = position;
            IsVerticalAngleOutOfRange = isVerticalAngleOutOfRange;
            IsDistanceOutOfRange = isDistanceOutOfRange;
            IsTargetTooSmall = isTargetTooSmall;
            IsTargetEnvironmentDisturbed = isTargetEnvironmentDisturbed;
            IsInternalAccuracyOutOfRange = isInternalAccuracyOutOfRange;
        }

        /// <summary>
        /// Gets the target point measured
        /// </summary>
        public IObservationContainer Position { get; private set; }

        /// <summary>
        /// Gets if the target position is vertically out of calibration range
        /// </summary>
        public bool IsVerticalAngleOutOfRange { get; private set; }

        /// <summary>
        /// Gets if the target position is horizontally out of calibration range
        /// </summary>
        public bool IsDistanceOutOfRange { get; private set; }

        /// <summary>
        /// Gets if the reflector/target is too small
        /// </summary>
        public bool IsTargetTooSmall { get; private set; }

        /// <summary>
        /// Gets if vibration etc. is present in the target environment
        /// </summary>
        public bool IsTargetEnvironmentDisturbed { get; private set; }

        /// <summary>
        /// Gets if the target angle and distance measurement accuracy are insufficient
        /// </summary>
        public bool IsInternalAccuracyOutOfRange { get; private set; }
    }
}
