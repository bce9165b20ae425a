/*
 * Wraps driver proxies for search, reticle brightness, radio configuration, pressure and PPM
 * correction parameters in the program's sensor-side base classes. Each adapter receives the
 * owning TotalStationSensor and an interface proxy, refuses to build unless the sensor is
 * connected, and obtains its feature proxy from that interface. Every later call checks the
 * connection again and then forwards to the proxy. Enum values are translated in both directions
 * through MappingTable subclasses. Objects passed back in (targets, search parameters, radio
 * configurations) must carry their proxy through IProxyObjectHolder so the underlying proxy can be
 * handed to the driver.
 */
using ResourceStrings = TotalStationBridge.StringTable;
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.DriverCommon.Interfaces;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec.DriverCommon.Interfaces.RadioConfiguration;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.Interfaces.RadioConfiguration;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace TotalStationBridge
{
	/// <summary>
	/// Adapts the driver's search proxy to BrasatecSearchBase. The sensor must be connected when the
	/// object is built, and every call checks the connection again.
	/// </summary>
	internal class TotalStationSearch : BrasatecSearchBase
	{
		private readonly TotalStationSensor sensor;

		private readonly IBrasatecSearchProxy searchProxy;

		/// <summary>
		/// Holds the proxy's add and remove listener methods, so subscribing to SearchStateChanged
		/// registers a SearchStateListener with the driver rather than storing the delegate only
		/// locally.
		/// </summary>
		private readonly ListenerBridgeContainer<SearchStateChangedEventArgs, SearchStateListener> searchStateChangedListeners;

		public override event EventHandler<SearchStateChangedEventArgs> SearchStateChanged
		{
			add
			{
				searchStateChangedListeners.Add(value);
			}
			remove
			{
				searchStateChangedListeners.Remove(value);
			}
		}

		public override SearchState SearchState
		{
			get
			{
				// Reads the state from the proxy on every access and converts the proxy value to
				// SearchState through SearchStateMap; nothing is cached.
				return MappingTable<SearchStateMap, SearchState, SearchStateProxy>.Map.MapValueToKey(searchProxy.getSearchState());
			}
		}

		public TotalStationSearch(TotalStationSensor totalStationSensor, IBrasatecInterfaceProxy brasatecInterface)
		{
			sensor = totalStationSensor;
			// The connection check comes before the proxy is fetched, so a disconnected sensor
			// never gets a search proxy or a listener container.
			if (((SensorBase)sensor).ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			searchProxy = IBrasatecSearchProxy.getBrasatecSearch(brasatecInterface);
			searchStateChangedListeners = new ListenerBridgeContainer<SearchStateChangedEventArgs, SearchStateListener>((SensorBase)sensor, new Action<SearchStateListener>(searchProxy.addSearchStateChangedListener), new Action<SearchStateListener>(searchProxy.removeSearchStateChangedListener));
		}

		public override IEnumerable<SearchParameterType> ListSupportedParameterTypes()
		{
			if (((SensorBase)sensor).ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			// The vector is fetched right away, after the connection check, but Select is lazy:
			// each proxy entry is converted to a SearchParameterType only when the caller
			// enumerates the result.
			SearchParameterVector searchParameterVector = searchProxy.listSupportedParameters();
			return Enumerable.Select<ISearchParameterProxy, SearchParameterType>((IEnumerable<ISearchParameterProxy>)searchParameterVector, parameterProxy => MappingTable<SearchParameterTypeMap, SearchParameterType, SearchParameterTypeProxy>.Map.MapValueToKey(parameterProxy.getSearchParameterType()));
		}

		public override ISearchParameter CreateParameter(SearchParameterType parameterType)
		{
			if (((SensorBase)sensor).ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			// The requested type is mapped to its proxy type to fetch the driver parameter, and
			// the same type then chooses the adapter that wraps it. For example, Mode fetches the
			// proxy's Mode parameter and returns a SearchParameterModeAdapter.
			ISearchParameterProxy parameter = searchProxy.getParameter(MappingTable<SearchParameterTypeMap, SearchParameterType, SearchParameterTypeProxy>.Map.MapKeyToValue(parameterType));
			// All five types in SearchParameterTypeMap have a case here.
			switch (parameterType)
			{
				case SearchParameterType.RelativeAngles:
					return new SearchParameterRelativeAnglesAdapter(parameter);
				case SearchParameterType.HorizontalAngle:
					return new SearchParameterHorizontalAngleAdapter(parameter);
				case SearchParameterType.AbsoluteAngles:
					return new SearchParameterAbsoluteAnglesAdapter(parameter);
				case SearchParameterType.Mode:
					return new SearchParameterModeAdapter(parameter);
				case SearchParameterType.View:
					return new SearchParameterViewAdapter(parameter);
				default:
					throw new ArgumentOutOfRangeException(ResourceStrings.a(34698));
			}
		}

		public override bool IsTargetSupported(ITarget target)
		{
			if (((SensorBase)sensor).ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			// A null target, or one not built around a target proxy, yields null here and ends in
			// an ArgumentException.
			IProxyObjectHolder<ITargetProxy> proxyObjectHolder = target as IProxyObjectHolder<ITargetProxy>;
			if (proxyObjectHolder == null)
			{
				throw new ArgumentException(ResourceStrings.a(32792), ResourceStrings.a(33008));
			}
			return searchProxy.isTargetSupported(proxyObjectHolder.ProxyObject);
		}

		public override void Search(ISearchParameter parameter)
		{
			if (((SensorBase)sensor).ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			// The parameter must come from CreateParameter or another proxy holder, because the
			// driver is given the wrapped proxy and not the adapter.
			IProxyObjectHolder<ISearchParameterProxy> proxyObjectHolder = parameter as IProxyObjectHolder<ISearchParameterProxy>;
			if (proxyObjectHolder == null)
			{
				throw new ArgumentException(ResourceStrings.a(34716), ResourceStrings.a(34530));
			}
			searchProxy.search(proxyObjectHolder.ProxyObject);
		}

		public override void CancelSearch()
		{
			if (((SensorBase)sensor).ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			searchProxy.cancelSearch();
		}

		/// <summary>
		/// Converts between SearchParameterType and SearchParameterTypeProxy; CreateParameter and
		/// ListSupportedParameterTypes both depend on these five pairs.
		/// </summary>
		internal class SearchParameterTypeMap : MappingTable<SearchParameterTypeMap, SearchParameterType, SearchParameterTypeProxy>
		{
			protected override void Fill()
			{
				Add(SearchParameterType.RelativeAngles, SearchParameterTypeProxy.RelativeAngles);
				Add(SearchParameterType.HorizontalAngle, SearchParameterTypeProxy.HorizontalAngle);
				Add(SearchParameterType.AbsoluteAngles, SearchParameterTypeProxy.AbsoluteAngles);
				Add(SearchParameterType.Mode, SearchParameterTypeProxy.Mode);
				Add(SearchParameterType.View, SearchParameterTypeProxy.View);
			}
		}

		/// <summary>
		/// Two-way table for search states, used by the SearchState property and by every
		/// state-change callback.
		/// </summary>
		internal class SearchStateMap : MappingTable<SearchStateMap, SearchState, SearchStateProxy>
		{
			protected override void Fill()
			{
				Add(SearchState.Running, SearchStateProxy.Running);
				Add(SearchState.Stopped, SearchStateProxy.Stopped);
			}
		}

		/// <summary>
		/// Receives state changes from the driver and raises them through the EventHandler held in
		/// this object, with the listener itself as sender.
		/// </summary>
		private class SearchStateListener : ISearchStateChangedListenerProxy, IListenerBridge<SearchStateChangedEventArgs>
		{
			public SensorBase SensorBase
			{
				get; set;
			}

			public EventHandler<SearchStateChangedEventArgs> EventHandler
			{
				get; set;
			}

			public override void searchStateChanged(SearchStateChangedEventProxy arg0)
			{
				try
				{
					if (EventHandler != null)
					{
						// The proxy's state is converted with SearchStateMap before the event args
						// are built, so subscribers only see SearchState values.
						EventHandler(this, new SearchStateChangedEventArgs(MappingTable<SearchStateMap, SearchState, SearchStateProxy>.Map.MapValueToKey(arg0.getSearchState())));
					}
				}
				catch (Exception ex)
				{
					// Exceptions thrown by subscribers are caught here, logged through the sensor
					// and passed to the shared notifier, so they do not go back into the driver
					// callback.
					SensorBase.ErrorLog(ResourceStrings.a(33917), ex, ResourceStrings.a(33942), new object[0]);
					EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, ex);
				}
			}
		}
	}
	/// <summary>
	/// Sets and reads the reticle brightness through the driver's reticle proxy.
	/// </summary>
	internal class TotalStationReticle : BrasatecReticleBase
	{
		private readonly TotalStationSensor sensor;

		private readonly IBrasatecReticleProxy reticleProxy;

		/// <summary>
		/// Serializes brightness reads and writes on this instance.
		/// </summary>
		private readonly object syncRoot = new object();

		public TotalStationReticle(TotalStationSensor totalStationSensor, IBrasatecInterfaceProxy brasatecInterface)
		{
			sensor = totalStationSensor;
			if (((SensorBase)sensor).ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			reticleProxy = IBrasatecReticleProxy.getBrasatecReticle(brasatecInterface);
		}

		public override void SetReticleBrightness(int level)
		{
			lock (syncRoot)
			{
				// The accepted range is 0 to 40 inclusive: 40 is sent to the proxy and 41 throws.
				// The range is checked before the connection, so a bad level fails with
				// ArgumentOutOfRangeException even when disconnected.
				if (0 > level)
				{
					throw new ArgumentOutOfRangeException(ResourceStrings.a(34154), ResourceStrings.a(34164));
				}
				if (level > 40)
				{
					throw new ArgumentOutOfRangeException(ResourceStrings.a(34154), ResourceStrings.a(34120));
				}
				if (((SensorBase)sensor).ConnectionState != ConnectionState.Connected)
				{
					throw new NotConnectedException();
				}
				reticleProxy.setReticleBrightness(level);
			}
		}

		public override int GetReticleBrightness()
		{
			lock (syncRoot)
			{
				if (((SensorBase)sensor).ConnectionState != ConnectionState.Connected)
				{
					throw new NotConnectedException();
				}
				return reticleProxy.getReticleBrightness();
			}
		}
	}
	/// <summary>
	/// Mirrors a driver radio configuration; values are held in the base class and every write is
	/// also forwarded to the proxy.
	/// </summary>
	internal class RadioConfigurationAdapter : RadioConfiguration, IProxyObjectHolder<IRadioConfigurationProxy>
	{
		private IRadioConfigurationProxy proxyObject;

		public override int Channel
		{
			get
			{
				// Returns the value stored in the base class, not a fresh proxy read, so changes
				// made to the proxy elsewhere are not seen.
				return base.Channel;
			}
			set
			{
				// The local value is set before the proxy call, so if SetChannel throws, the
				// adapter already holds the new channel.
				base.Channel = value;
				ProxyObject.SetChannel(value);
			}
		}

		public override int NetworkId
		{
			get
			{
				return base.NetworkId;
			}
			set
			{
				// Same order as Channel: the base value changes first, then SetNetworkId is
				// called.
				base.NetworkId = value;
				ProxyObject.SetNetworkId(value);
			}
		}

		/// <summary>
		/// Read by RadioConfigurationDriver.SetRadioConfiguration to pass the underlying proxy back
		/// to the driver.
		/// </summary>
		public IRadioConfigurationProxy ProxyObject
		{
			get
			{
				return proxyObject;
			}
			private set
			{
				proxyObject = value;
			}
		}

		/// <summary>
		/// The base is built from one snapshot of the proxy: limits for channel and network id,
		/// plus their current values, all read once here.
		/// </summary>
		public RadioConfigurationAdapter(IRadioConfigurationProxy radioConfigurationProxy, RadioMode radioMode) : base(radioMode, radioConfigurationProxy.GetChannelMin(), radioConfigurationProxy.GetChannelMax(), radioConfigurationProxy.GetNetworkIdMin(), radioConfigurationProxy.GetNetworkIdMax(), radioConfigurationProxy.GetChannel(), radioConfigurationProxy.GetNetworkId())
		{
			ProxyObject = radioConfigurationProxy;
		}

		public void UpdateFromProxy()
		{
		}
	}
	/// <summary>
	/// Lists radio modes and creates, reads and applies radio configurations on the driver.
	/// </summary>
	internal class RadioConfigurationDriver : BrasatecRadioConfigurationBase
	{
		private readonly TotalStationSensor sensor;

		private readonly IBrasatecRadioConfigurationProxy radioConfigurationProxy;

		public RadioConfigurationDriver(TotalStationSensor totalStationSensor, IBrasatecInterfaceProxy brasatecInterface)
		{
			sensor = totalStationSensor;
			if (((SensorBase)sensor).ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			radioConfigurationProxy = IBrasatecRadioConfigurationProxy.getBrasatecRadioConfiguration(brasatecInterface);
		}

		public override IEnumerable<RadioMode> ListSupportedRadioModes()
		{
			if (((SensorBase)sensor).ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			RadioModeVector radioModeVector = radioConfigurationProxy.listSupportedRadioModes();
			// As with search parameters, the vector is fetched now and each mode is mapped only
			// when the result is enumerated.
			return Enumerable.Select<RadioModeProxy, RadioMode>((IEnumerable<RadioModeProxy>)radioModeVector, radioModeProxy => MappingTable<RadioModeMap, RadioMode, RadioModeProxy>.Map.MapValueToKey(radioModeProxy));
		}

		public override IRadioConfiguration CreateRadioConfiguration(RadioMode mode)
		{
			if (((SensorBase)sensor).ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			// The adapter is given the requested mode as it was passed in, while the proxy is
			// created from its mapped RadioModeProxy.
			return new RadioConfigurationAdapter(radioConfigurationProxy.createRadioConfiguration(MappingTable<RadioModeMap, RadioMode, RadioModeProxy>.Map.MapKeyToValue(mode)), mode);
		}

		public override IRadioConfiguration GetRadioConfiguration()
		{
			if (((SensorBase)sensor).ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			IRadioConfigurationProxy radioConfiguration = radioConfigurationProxy.getRadioConfiguration();
			// Here the mode comes from the returned configuration itself, mapped back through
			// RadioModeMap.
			return new RadioConfigurationAdapter(radioConfiguration, MappingTable<RadioModeMap, RadioMode, RadioModeProxy>.Map.MapValueToKey(radioConfiguration.GetRadioMode()));
		}

		public override void SetRadioConfiguration(IRadioConfiguration radioConfiguration)
		{
			if (((SensorBase)sensor).ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			// Only configurations that carry a radio configuration proxy, such as
			// RadioConfigurationAdapter, can be applied; any other object or null throws
			// ArgumentException.
			IProxyObjectHolder<IRadioConfigurationProxy> proxyObjectHolder = radioConfiguration as IProxyObjectHolder<IRadioConfigurationProxy>;
			if (proxyObjectHolder == null)
			{
				throw new ArgumentException(ResourceStrings.a(34100), ResourceStrings.a(34056));
			}
			radioConfigurationProxy.setRadioConfiguration(proxyObjectHolder.ProxyObject);
		}

		/// <summary>
		/// Both directions of the Spread and Base mode conversion used by the driver methods above.
		/// </summary>
		private class RadioModeMap : MappingTable<RadioModeMap, RadioMode, RadioModeProxy>
		{
			protected override void Fill()
			{
				Add(RadioMode.Spread, RadioModeProxy.Spread);
				Add(RadioMode.Base, RadioModeProxy.Base);
			}
		}
	}
	/// <summary>
	/// Reads pressure from the driver's pressure proxy.
	/// </summary>
	internal class PressureSensor : BrasatecPressureBase
	{
		private readonly TotalStationSensor sensor;

		private readonly IBrasatecPressureProxy pressureProxy;

		public PressureSensor(TotalStationSensor totalStationSensor, IBrasatecInterfaceProxy brasatecInterface)
		{
			sensor = totalStationSensor;
			if (((SensorBase)sensor).ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			pressureProxy = IBrasatecPressureProxy.getBrasatecPressure(brasatecInterface);
		}

		public override double GetPressure()
		{
			if (((SensorBase)sensor).ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			// Each call goes to the proxy after a connection check; no value is cached.
			return pressureProxy.getPressure();
		}
	}
	/// <summary>
	/// Exposes the carrier wavelength and refractive index from the driver's PPM correction proxy.
	/// </summary>
	internal class PpmCorrectionParameter : BrasatecPpmCorrectionParameterBase
	{
		private readonly TotalStationSensor sensor;

		private readonly IBrasatecPpmCorrectionParameterProxy ppmCorrectionProxy;

		public override double CarrierWaveLength
		{
			get
			{
				// Both properties check the connection on every read and then ask the proxy, so
				// values are never stored here.
				if (((SensorBase)sensor).ConnectionState != ConnectionState.Connected)
				{
					throw new NotConnectedException();
				}
				return ppmCorrectionProxy.getCarrierWaveLength();
			}
		}

		public override double RefractiveIndex
		{
			get
			{
				if (((SensorBase)sensor).ConnectionState != ConnectionState.Connected)
				{
					throw new NotConnectedException();
				}
				return ppmCorrectionProxy.getRefractiveIndex();
			}
		}

		public PpmCorrectionParameter(TotalStationSensor totalStationSensor, IBrasatecInterfaceProxy brasatecInterface)
		{
			sensor = totalStationSensor;
			if (((SensorBase)sensor).ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}
			ppmCorrectionProxy = IBrasatecPpmCorrectionParameterProxy.getBrasatecPpmCorrectionParameter(brasatecInterface);
		}
	}
}
