/*
 * Target-not-supported error for the laser pointer, with its own resource message.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public class LaserPointerException : TargetNotSupportedException {
        public LaserPointerException()
            : base(Strings.TargetNotSupportedLaserPointer) {
        }
    }
}
