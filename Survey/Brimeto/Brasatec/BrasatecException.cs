namespace Brimeto.Brasatec
{
    using System;

    /// <summary>
    /// Base of the errors that a sensor interface reports.
    /// </summary>
    public class BrasatecException : Exception
    {
        public BrasatecException(string message, int errorCode)
            : base(message)
        {
        }

        public BrasatecException(string message, int errorCode, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
