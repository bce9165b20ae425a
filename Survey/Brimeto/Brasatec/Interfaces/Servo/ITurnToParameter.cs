namespace Brimeto.Brasatec.Interfaces.Servo
{
    /// <summary>
    /// Where to turn the instrument to.
    /// </summary>
    public interface ITurnToParameter
    {
        TurnToParameterType Type { get; }
    }
}
