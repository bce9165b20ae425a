namespace Brimeto.Ems.Cross.Handler
{
    /// <summary>
    /// Event handlers raised through ProtectedEventHandlerHelper.Publish, so that one failing
    /// subscriber does not stop the others or the publisher.
    /// </summary>
    public delegate void ProtectedEventHandler<in T>(T arg);

    public delegate void ProtectedEventHandler<in T1, in T2>(T1 arg1, T2 arg2);
}
