/*
 * Exposes the sensor's startup-mode setting through the base configuration API by forwarding each
 * call to a driver proxy fetched once at construction. Every operation first requires the sensor
 * to be connected. Values are converted both ways between the public StartupMode enum and the
 * proxy's StartupModeProxy through the StartupModeMap table. Reads and writes of the current mode
 * are serialized on a private lock object.
 */
namespace TotalStationBridge
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Brimeto.Brasatec;
	using Brimeto.Brasatec.Connection;
	using Brimeto.Brasatec.DriverCommon;
	using Brimeto.Brasatec.DriverCommon.Interfaces.StartupConfiguration;
	using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
	using Brimeto.Brasatec.Interfaces.StartupConfiguration;

	internal class StartupConfiguration2 : BrasatecStartupConfigurationBase
	{
		/// <summary>
		/// Pairs each StartupMode with its proxy counterpart; MapKeyToValue converts values going
		/// to the proxy and MapValueToKey converts those read back.
		/// </summary>
		private class StartupModeMap : MappingTable<StartupModeMap, StartupMode, Brimeto.Brasatec.DriverProxy.Common.Wrapper.StartupModeProxy>
		{
		}

		/// <summary>
		/// Sensor instance
		/// </summary>
		private readonly TotalStationSensor instance;

		/// <summary>
		/// JNI reference
		/// </summary>
		private readonly IBrasatecStartupConfigurationProxy jniReference;

		/// <summary>
		/// Object for lock statement
		/// </summary>
		private readonly Object threadLock = new Object();

		public StartupConfiguration2(TotalStationSensor instance, IBrasatecInterfaceProxy jniInterface)
		{
			this.instance = instance;

			// The connection check runs before the proxy is fetched, so no instance is created for
			// a disconnected sensor.
			if (this.instance.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}

			this.jniReference = IBrasatecStartupConfigurationProxy.getBrasatecStartupConfiguration(jniInterface);
		}

		public override IEnumerable<StartupMode> ListSupportedStartupModes()
		{
			if (this.instance.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}

			Brimeto.Brasatec.DriverProxy.Common.Wrapper.StartupModeVector jniStartupModes = this.jniReference.listSupportedStartupModes();

			// Select is deferred, so each mode is mapped only when the caller enumerates the
			// result, not inside this call.
			return jniStartupModes.Select(m => StartupModeMap.Map.MapValueToKey(m));
		}

		public override StartupMode GetStartupMode()
		{
			lock (this.threadLock)
			{
				if (this.instance.ConnectionState != ConnectionState.Connected)
				{
					throw new NotConnectedException();
				}

				Brimeto.Brasatec.DriverProxy.Common.Wrapper.StartupModeProxy jniStartupMode = this.jniReference.getStartupMode();

				return StartupModeMap.Map.MapValueToKey(jniStartupMode);
			}
		}

		public override void SetStartupMode(StartupMode startupMode)
		{
			lock (this.threadLock)
			{
				if (this.instance.ConnectionState != ConnectionState.Connected)
				{
					throw new NotConnectedException();
				}

				this.jniReference.setStartupMode(StartupModeMap.Map.MapKeyToValue(startupMode));
			}
		}
	}
}
