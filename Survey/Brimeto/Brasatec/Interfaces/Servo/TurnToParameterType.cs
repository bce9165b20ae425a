/*
 * Names the kinds of target that a turn parameter can give the servo.
 */
namespace Brimeto.Brasatec.Interfaces.Servo
{
    public enum TurnToParameterType
    {
        Angles,
        HorizontalAngle,
        VerticalAngle
    }
}
