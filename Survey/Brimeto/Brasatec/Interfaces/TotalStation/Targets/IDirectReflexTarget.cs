/*
 * A target with a switchable laser pointer and a laser-support flag.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public interface IDirectReflexTarget : ITarget
    {
        bool UseLaserPointer { get; set; }

        bool IsLaserSupported { get; }
    }
}
