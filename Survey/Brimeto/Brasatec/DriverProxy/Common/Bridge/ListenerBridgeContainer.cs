using System;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    /// <summary>
    /// Joins the handlers of a managed event to one native listener: the listener is registered
    /// with the first handler and removed with the last. The container holds it, as the native
    /// side keeps only a weak reference to it.
    /// </summary>
    public class ListenerBridgeContainer<TArgs, TListener> where TListener : class, IListenerBridge<TArgs>, new()
    {
        private readonly SensorBase sensorBase;
        private readonly Action<TListener> addListener;
        private readonly Action<TListener> removeListener;
        private readonly object syncRoot = new object();
        private EventHandler<TArgs> handlers;
        private TListener listener;

        public ListenerBridgeContainer(SensorBase sensorBase, Action<TListener> addListener, Action<TListener> removeListener)
        {
            this.sensorBase = sensorBase;
            this.addListener = addListener;
            this.removeListener = removeListener;
        }

        public void Add(EventHandler<TArgs> handler)
        {
            lock (syncRoot)
            {
                if (listener == null)
                {
                    var newListener = new TListener();
                    newListener.SensorBase = sensorBase;
                    newListener.EventHandler = handlers + handler;
                    addListener(newListener);
                    listener = newListener;
                }
                handlers += handler;
                listener.EventHandler = handlers;
            }
        }

        public void Remove(EventHandler<TArgs> handler)
        {
            lock (syncRoot)
            {
                handlers -= handler;
                if (listener == null)
                {
                    return;
                }
                listener.EventHandler = handlers;
                if (handlers == null)
                {
                    removeListener(listener);
                    (listener as IDisposable)?.Dispose();
                    listener = null;
                }
            }
        }

        public TListener GetListener()
        {
            return listener;
        }
    }
}
