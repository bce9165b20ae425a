namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    using System;

    /// <summary>
    /// Exception that occurs when a target is lost.
    /// </summary>
    public class TargetLostException : BrasatecException
    {
        /// <summary>
        /// The error code passed to the base is always zero.
        /// </summary>
        public TargetLostException(string message) : base(message, 0)
        {
        }
    }
}
