/*
 * Names the levelling states reported in LevelTilt and in tilt state events.
 */
namespace Brimeto.Brasatec.Interfaces.Tilt
{
    public enum TiltState
    {
        Red,
        Blue,
        Yellow
    }
}
