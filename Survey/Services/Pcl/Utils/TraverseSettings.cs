/*
 * Measuring-round defaults and traverse options, plus a small pair of index and side values.
 */
namespace Services.Pcl.Utils
{
    public class MeasureRoundsSettings
    {
        /// <summary>
        /// The defaults give one round with face order F1AllF2All. The tolerance properties below
        /// start at the fixed numbers shown.
        /// </summary>
        public FaceOrderMeasureRounds FaceOrder { get; set; } = FaceOrderMeasureRounds.F1AllF2All;
        public int NumberOfRounds { get; set; } = 1;

        public double Twoc { get; set; } = 0.0055555556;

        public double TwoCDiscrepancy { get; set; } = 0.003611111111111111;

        public double AngleOffsetBetweenRounds { get; set; } = 0.0025;

        public double SDOffsetInRounds { get; set; } = 0.001;

        public double SDOffsetBetweenRounds { get; set; } = 0.001;

        public ObervationOrder ObervationOrder { get; set; }

        public bool BacksightIncluded { get; set; }
    }

    public class TraverseSettings
    {
        /// <summary>
        /// Creates MeasRoundsSettings here so a new instance starts with these defaults, although
        /// the public setter can still replace it with null.
        /// </summary>
        public TraverseSettings()
        {
            this.MeasRoundsSettings = new MeasureRoundsSettings();
        }

        public MeasureRoundsSettings MeasRoundsSettings { get; set; }

        public TurnAngleType TurnAngleType { get; set; }
    }

    public class TraverseAngleClosureErrSort
    {
        public int index = 0;
        public double side = 0.0;
    }
}
