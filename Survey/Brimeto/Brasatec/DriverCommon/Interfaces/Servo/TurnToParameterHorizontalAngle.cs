using Brimeto.Brasatec.Interfaces.Servo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Turns to a horizontal angle and keeps the vertical one.
    /// </summary>
    public class TurnToParameterHorizontalAngle : ITurnToParameter
    {
        public TurnToParameterType Type
        {
            get { return TurnToParameterType.HorizontalAngle; }
        }

        public virtual double HorizontalAngle { get; set; }
    }
}
