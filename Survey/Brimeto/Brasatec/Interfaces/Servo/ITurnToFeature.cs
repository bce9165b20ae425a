namespace Brimeto.Brasatec.Interfaces.Servo
{
    /// <summary>
    /// How to turn the instrument: speed, focus on arrival.
    /// </summary>
    public interface ITurnToFeature
    {
        TurnToFeatureType Type { get; }
    }
}
