/*
 * Target-not-supported error for the working mode, with its own resource message.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public class WorkingModeException : TargetNotSupportedException
    {
        public WorkingModeException() : base(Strings.TargetNotSupportedWorkingMode)
        {
        }
    }
}
