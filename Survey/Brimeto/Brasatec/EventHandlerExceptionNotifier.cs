namespace Brimeto.Brasatec
{
    using System;

    /// <summary>
    /// Passes on the exceptions that the application's event handlers throw on a driver's
    /// thread, where no caller could catch them.
    /// </summary>
    public sealed class EventHandlerExceptionNotifier
    {
        public static readonly EventHandlerExceptionNotifier Instance = new EventHandlerExceptionNotifier();

        private EventHandlerExceptionNotifier()
        {
        }

        public event EventHandler<UnhandledExceptionEventArgs> ExceptionOccured;

        public void OnExceptionOccured(object sender, Exception exception)
        {
            var handler = ExceptionOccured;
            if (handler != null)
                handler(sender, new UnhandledExceptionEventArgs(exception, false));
        }
    }
}
