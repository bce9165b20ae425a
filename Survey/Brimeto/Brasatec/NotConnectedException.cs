namespace Brimeto.Brasatec
{
    /// <summary>
    /// Thrown by an interface whose sensor is not connected.
    /// </summary>
    public class NotConnectedException : BrasatecException
    {
        public NotConnectedException()
            : base("The sensor is not connected.", 0)
        {
        }
    }
}
