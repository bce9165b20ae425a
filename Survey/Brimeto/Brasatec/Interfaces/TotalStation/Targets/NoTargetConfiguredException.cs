/*
 * Exception for a missing target configuration. Every constructor ends in the base with 0
 * alongside the message.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    using System;

    /// <summary>
    /// Exception thrown when no target is configured.
    /// </summary>
    public class NoTargetConfiguredException : BrasatecException
    {
        /// <summary>
        /// Without arguments, the message comes from a resource string.
        /// </summary>
        public NoTargetConfiguredException()
            : this(Strings.MoreThanOneTargetConfiguredStationInstrument) {
        }

        public NoTargetConfiguredException(string message)
            : base(message, 0) {
        }

        public NoTargetConfiguredException(string message, Exception inner)
            : base(message, 0, inner) {
        }
    }
}
