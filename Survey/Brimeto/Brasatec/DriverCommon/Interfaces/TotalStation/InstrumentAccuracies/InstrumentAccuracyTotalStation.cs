using Brimeto.Brasatec.Interfaces.TotalStation.InstrumentAccuracies;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentAccuracies
{
    /// <summary>
    /// DEFINITION
    /// The instrument accuracy for total stations is the standard deviation according
    /// to the statistics theory. The values shall never be less than the guaranteed values.
    /// Therefore the values shall be rounded up.
    /// The values without an units shall used in 2nd class adjustments only.
    /// Otherwise the values shall be used in the stochastic model.
    /// </summary>
    public class InstrumentAccuracyTotalStation: IInstrumentAccuracyTotalStation
    {
        /// <summary>
        /// Standard deviation of horizontal angle
        /// </summary>
        public double HorizontalAngleAccuracy { get; private set; }
        /// <summary>
        /// Standard deviation of vertical angle
        /// </summary>
        public double VerticalAngleAccuracy { get; private set; }
        /// <summary>
        /// Standard deviation of addition constant
        /// </summary>
        public double EDMAccuracyAdditionConstant { get; private set; }
        /// <summary>
        /// Standard deviation of scale factor
        /// </summary>
        public double EDMAccuracyScaleFactor { get; private set; }

        /// <summary>
        /// Simple constructor
        /// </summary>
        /// <param name="horizontalAngleAccuracy">Standard deviation of horizontal angle</param>
        /// <param name="verticalAngleAccuracy">Standard deviation of vertical angle</param>
        /// <param name="edmAccuracyConstant">Standard deviation of addition constant</param>
        /// <param name="edmAccuracyScaleFactor">Standard deviation of scale factor</param>
        public InstrumentAccuracyTotalStation(double horizontalAngleAccuracy, double verticalAngleAccuracy, double edmAccuracyConstant, double edmAccuracyScaleFactor)
        {
            // Values are stored exactly as passed, with no rounding here. Any rounding up to
            // guaranteed values must happen before construction. No sign or range check is made,
            // and the object is immutable afterwards.
            HorizontalAngleAccuracy = horizontalAngleAccuracy;
            VerticalAngleAccuracy = verticalAngleAccuracy;
            EDMAccuracyAdditionConstant = edmAccuracyConstant;
            EDMAccuracyScaleFactor = edmAccuracyScaleFactor;
        }
    }
}
