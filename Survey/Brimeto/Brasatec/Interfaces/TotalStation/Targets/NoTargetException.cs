/*
 * Exception for an absent target, passing the caller's message and 0 to the base.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    using Brimeto.Brasatec;

    public class NoTargetException : BrasatecException
    {
        public NoTargetException(string message)
            : base(message, 0)
        {
        }
    }
}
