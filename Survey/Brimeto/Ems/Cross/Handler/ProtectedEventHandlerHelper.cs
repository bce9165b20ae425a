/*
 * Publishes an event to each subscriber of a multicast delegate separately, wrapping every call in
 * Call, so a throwing subscriber is logged and the rest still run.
 */
using System;

namespace Brimeto.Ems.Cross.Handler
{
    /// <summary>
    /// Calls each subscriber in turn; an exception from one is logged and the next is still called.
    /// </summary>
    public static class ProtectedEventHandlerHelper
    {
        public static void Publish<T>(ProtectedEventHandler<T> handler, T arg)
        {
            // An event with no subscribers is a null delegate, so publishing it does nothing.
            if (handler == null)
                return;
            // GetInvocationList splits the multicast delegate into its subscribers; invoking the
            // delegate directly would stop at the first exception.
            foreach (ProtectedEventHandler<T> subscriber in handler.GetInvocationList())
                Call(() => subscriber(arg));
        }

        public static void Publish<T1, T2>(ProtectedEventHandler<T1, T2> handler, T1 arg1, T2 arg2)
        {
            if (handler == null)
                return;
            foreach (ProtectedEventHandler<T1, T2> subscriber in handler.GetInvocationList())
                Call(() => subscriber(arg1, arg2));
        }

        private static void Call(Action call)
        {
            try
            {
                call();
            }
            catch (Exception ex)
            {
                Log.Logger("ProtectedEventHandler").ErrorException("A subscriber failed.", ex);
            }
        }
    }
}
