/*
 * Names the feature kinds that the servo can list and create.
 */
namespace Brimeto.Brasatec.Interfaces.Servo
{
    public enum TurnToFeatureType
    {
        Speed,
        DualSpeed,
        ServoFocus
    }
}
