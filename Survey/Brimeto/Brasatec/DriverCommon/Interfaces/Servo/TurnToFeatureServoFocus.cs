using Brimeto.Brasatec.Interfaces.Servo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Focuses the telescope to a slope distance while turning.
    /// </summary>
    public class TurnToFeatureServoFocus : ITurnToFeature
    {
        public TurnToFeatureType Type
        {
            get { return TurnToFeatureType.ServoFocus; }
        }

        public virtual double SlopeDistance { get; set; }
    }
}
