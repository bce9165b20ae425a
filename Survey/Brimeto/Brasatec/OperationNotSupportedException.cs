namespace Brimeto.Brasatec
{
    /// <summary>
    /// Thrown when the instrument or its driver cannot do what was asked.
    /// </summary>
    public class OperationNotSupportedException : BrasatecException
    {
        public OperationNotSupportedException(string message)
            : base(message, 0)
        {
        }
    }
}
