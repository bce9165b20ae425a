/*
 * Adapts the sensor's tilt proxy to the tilt base class, translating proxy tilt states into
 * TiltState values in both directions through a private mapping table. Reads, the supported-state
 * list and streaming start and stop are each guarded by a connection check and then forwarded to
 * the proxy. Event subscriptions pass through listener bridge containers, which are built with the
 * proxy's add and remove methods. Proxy callbacks arrive on the nested listener classes, which
 * rebuild the event arguments and raise the subscribed handler. Streaming calls move
 * StreamingState through a transitional value and roll it back if the proxy throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Tilt;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Tilt;

namespace TotalStationBridge
{
	internal class TiltSensorDriver : BrasatecTiltBase
	{
		#region Fields

		private readonly TotalStationSensor _SensorBase;
		private readonly IBrasatecTiltProxy _BrasatecTiltProxy;

		/// <summary>
		/// One container per event type; each pairs the event args type with the listener class
		/// that the proxy calls back.
		/// </summary>
		private readonly ListenerBridgeContainer<TiltChangedEventArgs, TiltChangedListener> _TiltChangedEventBridgeMap;
		private readonly ListenerBridgeContainer<TiltStateChangedEventArgs, TiltStateChangedListener> _TiltStateChangedEventBridgeMap;

		#endregion Fields

		#region Constructor

		public TiltSensorDriver(TotalStationSensor sensorBase, IBrasatecInterfaceProxy brasatecInterfaceProxy)
		{
			this._SensorBase = sensorBase;

			if (this._SensorBase.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();

			this._BrasatecTiltProxy = IBrasatecTiltProxy.getBrasatecTilt(brasatecInterfaceProxy);

			// The proxy's add and remove methods are passed as delegates, so subscribing to the
			// .NET event can register a listener with the proxy without this class touching the
			// proxy directly.
			this._TiltChangedEventBridgeMap = new ListenerBridgeContainer<TiltChangedEventArgs, TiltChangedListener>(this._SensorBase, this._BrasatecTiltProxy.addTiltChangedListener, this._BrasatecTiltProxy.removeTiltChangedListener);
			this._TiltStateChangedEventBridgeMap = new ListenerBridgeContainer<TiltStateChangedEventArgs, TiltStateChangedListener>(this._SensorBase, this._BrasatecTiltProxy.addTiltStateChangedListener, this._BrasatecTiltProxy.removeTiltStateChangedListener);
		}

		/// <summary>
		/// Three-way mapping between the driver's TiltState and the proxy's TiltStateProxy, read
		/// from key to value or from value to key through the shared Map instance.
		/// </summary>
		private class TiltStateMap : MappingTable<TiltStateMap, TiltState, TiltStateProxy>
		{
			protected override void Fill()
			{
				this.Add(TiltState.Red, TiltStateProxy.RED);
				this.Add(TiltState.Blue, TiltStateProxy.BLUE);
				this.Add(TiltState.Yellow, TiltStateProxy.YELLOW);
			}
		}

		#endregion Constructor

		#region Public

		public override event EventHandler<TiltChangedEventArgs> TiltChanged
		{
			// Subscriptions are delegated to the container rather than stored in a backing field,
			// so the proxy side is wired on add and unwired on remove.
			add { this._TiltChangedEventBridgeMap.Add(value); }
			remove { this._TiltChangedEventBridgeMap.Remove(value); }
		}

		public override event EventHandler<TiltStateChangedEventArgs> TiltStateChanged
		{
			add { this._TiltStateChangedEventBridgeMap.Add(value); }
			remove { this._TiltStateChangedEventBridgeMap.Remove(value); }
		}

		public override IEnumerable<TiltState> ListSupportedTiltStates()
		{
			if (this._SensorBase.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();

			var proxyTiltStates = this._BrasatecTiltProxy.listSupportedTiltStates();

			// Select is deferred: the connection check runs now, but each proxy state is mapped
			// only when the caller enumerates the result.
			return proxyTiltStates.Select(ts => TiltStateMap.Map.MapValueToKey(ts));
		}

		public override LevelTilt GetTilt()
		{
			if (this._SensorBase.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();

			var proxyTilt = this._BrasatecTiltProxy.getTilt();

			// The proxy reading is copied into a new LevelTilt, with its state mapped back to
			// TiltState and trunnion and sighting passed through unchanged.
			return new LevelTilt(TiltStateMap.Map.MapValueToKey(proxyTilt.getTiltState()), proxyTilt.getTrunnion(), proxyTilt.getSighting());
		}

		public override void StartStreamingTiltValues()
		{
			if (this._SensorBase.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();

			try
			{
				// Set before the proxy call so that observers see Starting while the device is
				// switching; if the proxy throws, the state falls back to Stopped and the
				// exception is rethrown.
				this.StreamingState = StreamingState.Starting;
				this._BrasatecTiltProxy.startStreamingTiltValues();
				this.StreamingState = StreamingState.Streaming;
			}
			catch (Exception)
			{
				this.StreamingState = StreamingState.Stopped;
				throw;
			}
		}

		public override void StopStreamingTiltValues()
		{
			if (this._SensorBase.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();

			try
			{
				// Mirrors the start path: Stopping during the call, then Stopped; a failed stop
				// restores Streaming on the assumption that the stream is still running.
				this.StreamingState = StreamingState.Stopping;
				this._BrasatecTiltProxy.stopStreamingTiltValues();
				this.StreamingState = StreamingState.Stopped;
			}
			catch (Exception)
			{
				this.StreamingState = StreamingState.Streaming;
				throw;
			}
		}

		#endregion Public

		#region Private

		/// <summary>
		/// Bridges the proxy's tiltChanged callback to the EventHandler set on it, carrying the
		/// SensorBase that is used for logging.
		/// </summary>
		private class TiltChangedListener : ITiltChangedListenerProxy, IListenerBridge<TiltChangedEventArgs>
		{
			public SensorBase SensorBase { get; set; }

			public EventHandler<TiltChangedEventArgs> EventHandler { get; set; }

			public override void tiltChanged(TiltChangedEventProxy tiltChangedEvent)
			{
				var levelTiltProxy = tiltChangedEvent.getTilt();

				try
				{
					// The handler is checked for null, so a callback that arrives before a handler
					// is attached does nothing.
					if (this.EventHandler != null)
						this.EventHandler(this, new TiltChangedEventArgs(new LevelTilt(TiltStateMap.Map.MapValueToKey(levelTiltProxy.getTiltState()), levelTiltProxy.getTrunnion(), levelTiltProxy.getSighting())));
				}
				catch (Exception exception)
				{
					// Exceptions thrown by the handler or by the mapping are logged and reported
					// to the shared notifier instead of propagating back into the proxy's
					// callback.
					this.SensorBase.ErrorLog("TiltChangedListenerBridge tiltChanged", exception, "Exception occurred while firing TiltChangedEvent");
					EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, exception);
				}
			}
		}

		private class TiltStateChangedListener : ITiltStateChangedListenerProxy, IListenerBridge<TiltStateChangedEventArgs>
		{
			public SensorBase SensorBase { get; set; }

			public EventHandler<TiltStateChangedEventArgs> EventHandler { get; set; }

			public override void tiltStateChanged(TiltStateChangedEventProxy tiltStateChangedEvent)
			{
				try
				{
					// Same pattern as the tilt listener, but the args carry only the mapped state
					// and no trunnion or sighting values.
					if (this.EventHandler != null)
						this.EventHandler(this, new TiltStateChangedEventArgs(TiltStateMap.Map.MapValueToKey(tiltStateChangedEvent.getTiltState())));
				}
				catch (Exception exception)
				{
					this.SensorBase.ErrorLog("TiltStateChangedListenerBridge tiltStateChanged", exception, "Exception occurred while firing TiltStateChangedEvent");
					EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, exception);
				}
			}
		}

		#endregion Private
	}
}
