/*
 * Serves the instrument's idle angles from the native idle-angles proxy. A single read converts
 * the proxy's angle pair into SphericalAngles, and streaming is started and stopped on the proxy.
 * While streaming, a nested listener turns each native change into an IdleAnglesChanged event. The
 * constructor and all three operations throw NotConnectedException unless the sensor is Connected
 * at that moment. Handlers reach the proxy only through a ListenerBridgeContainer built from the
 * proxy's add and remove methods.
 */
using System;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace TotalStationBridge
{
    /// <summary>
    /// The angles of the instrument while it stands idle, read or streamed from the native driver.
    /// </summary>
    internal class IdleAnglesInterface : SynchronizedBrasatecIdleAnglesBase
    {
        /// <summary>
        /// The sensor is checked again before every operation, because the connection can drop
        /// after construction.
        /// </summary>
        private readonly TotalStationSensor _sensor;
        private readonly IBrasatecIdleAnglesProxy _idleAnglesProxy;
        private readonly ListenerBridgeContainer<IdleAnglesEventArgs, IdleAnglesChangedListener> _idleAnglesChangedListeners;

        public IdleAnglesInterface(TotalStationSensor sensor, IBrasatecInterfaceProxy brasatecInterface)
        {
            _sensor = sensor;
            if (_sensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();
            _idleAnglesProxy = IBrasatecIdleAnglesProxy.getBrasatecIdleAngles(brasatecInterface);
            // Built after the proxy, because the proxy's add and remove listener methods become
            // the container's registration callbacks.
            _idleAnglesChangedListeners = new ListenerBridgeContainer<IdleAnglesEventArgs, IdleAnglesChangedListener>(_sensor, _idleAnglesProxy.addIdleAnglesChangedListener, _idleAnglesProxy.removeIdleAnglesChangedListener);
        }

        public override event EventHandler<IdleAnglesEventArgs> IdleAnglesChanged
        {
            // Subscribing and unsubscribing go through the container, not straight to the proxy.
            add { _idleAnglesChangedListeners.Add(value); }
            remove { _idleAnglesChangedListeners.Remove(value); }
        }

        protected override SphericalAngles GetIdleAnglesSynchronized()
        {
            if (_sensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();
            return ToSphericalAngles(_idleAnglesProxy.getIdleAngles());
        }

        protected override void StartStreamingIdleAnglesSynchronized()
        {
            if (_sensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();
            // State goes to Starting before the native call and to Streaming only after it
            // returns, so a throwing call leaves it at Starting.
            CurrentStreamingState = StreamingState.Starting;
            _idleAnglesProxy.startStreamingIdleAngles();
            CurrentStreamingState = StreamingState.Streaming;
        }

        protected override void StopStreamingIdleAnglesSynchronized()
        {
            if (_sensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();
            // Mirrors the start sequence: Stopping first, then Stopped only once the native stop
            // returns.
            CurrentStreamingState = StreamingState.Stopping;
            _idleAnglesProxy.stopStreamingIdleAngles();
            CurrentStreamingState = StreamingState.Stopped;
        }

        /// <summary>
        /// Shared by the one-shot read and the listener, so both deliver angles in the same managed
        /// form.
        /// </summary>
        private static SphericalAngles ToSphericalAngles(SphericalAnglesProxy angles)
        {
            return new SphericalAngles(angles.getHorizontalAngle(), angles.getVerticalAngle());
        }

        /// <summary>
        /// SensorBase and EventHandler are not set in this file; the handler may be null, and the
        /// null-conditional invoke then does nothing.
        /// </summary>
        private class IdleAnglesChangedListener : IIdleAnglesChangedListenerProxy, IListenerBridge<IdleAnglesEventArgs>
        {
            public SensorBase SensorBase { get; set; }

            public EventHandler<IdleAnglesEventArgs> EventHandler { get; set; }

            public override void onIdleAnglesChanged(IdleAnglesChangedEventProxy idleAnglesChangedEvent)
            {
                // An exception from a handler is logged and passed to the shared notifier instead
                // of leaving this callback.
                try
                {
                    EventHandler?.Invoke(this, new IdleAnglesEventArgs(ToSphericalAngles(idleAnglesChangedEvent.getAngles())));
                }
                catch (Exception exception)
                {
                    SensorBase.ErrorLog("IdleAnglesChangedListener onIdleAnglesChanged", exception);
                    EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, exception);
                }
            }
        }
    }
}
