namespace Brimeto.Brasatec
{
    using System;

    /// <summary>
    /// Base of the errors that a sensor interface reports, with the driver's error code.
    /// </summary>
    public class BrasatecException : Exception
    {
        public BrasatecException(string message, int errorCode)
            : base(message)
        {
            ErrorCode = errorCode;
        }

        public BrasatecException(string message, int errorCode, Exception innerException)
            : base(message, innerException)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; private set; }
    }
}
