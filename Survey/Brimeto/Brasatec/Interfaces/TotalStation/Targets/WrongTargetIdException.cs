/*
 * Exception for a wrong target identifier, passing the caller's message and 0 to the base.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    using Brimeto.Brasatec;

    public class WrongTargetIdException : BrasatecException
    {
        public WrongTargetIdException(string message)
            : base(message, 0)
        {
        }
    }
}
