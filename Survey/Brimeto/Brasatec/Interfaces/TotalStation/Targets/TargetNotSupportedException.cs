namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    using Brimeto.Brasatec;

    /// <summary>
    /// Occurs when a requested target type is not supported.
    /// </summary>
    public class TargetNotSupportedException : BrasatecException
    {

        /// <summary>
        /// Initializes a new instance of <see cref="TargetNotSupportedException"/>.
        /// </summary>
        public TargetNotSupportedException()
            : this(Strings.TargetNotSupported) {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="TargetNotSupportedException"/> with the specified <see cref="Exception.Message">message</see>.
        /// </summary>
        /// <param name="message">The <see cref="Exception.Message">message</see>.</param>
        public TargetNotSupportedException(string message)
            : base(message, 0) {
        }


    }
}
