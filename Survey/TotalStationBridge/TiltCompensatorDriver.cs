/*
 * Exposes the tilt compensator of a connected total station sensor through the base class. The
 * constructor checks the connection before it gets the compensator proxy from the interface proxy.
 * Each member checks the connection again before every proxy call, so a sensor that drops its link
 * fails fast with NotConnectedException. Enable and disable are serialized on a private lock; the
 * enabled-state read takes no lock.
 */
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon.Interfaces.Tilt;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace TotalStationBridge
{
	internal class TiltCompensatorDriver : BrasatecTiltCompensatorBase
	{
		private readonly TotalStationSensor _SensorBase;
		/// <summary>
		/// Held by enable and disable so that one caller at a time checks the connection and sets
		/// the flag as a single step.
		/// </summary>
		private readonly object _SyncRoot = new object();
		private readonly IBrasatecTiltCompensatorProxy _BrasatecTiltCompensatorProxy;

		public TiltCompensatorDriver(TotalStationSensor sensorBase, IBrasatecInterfaceProxy brasatecInterfaceProxy)
		{
			this._SensorBase = sensorBase;

			if (this._SensorBase.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();

			// Obtained only after the connection check passes, so a driver never exists without a
			// proxy.
			this._BrasatecTiltCompensatorProxy = IBrasatecTiltCompensatorProxy.getBrasatecTiltCompensator(brasatecInterfaceProxy);
		}

		public override bool IsCompensatorEnabled
		{
			get
			{
				if (this._SensorBase.ConnectionState != ConnectionState.Connected)
					throw new NotConnectedException();

				return this._BrasatecTiltCompensatorProxy.getEnabled();
			}
		}

		public override void EnableCompensator()
		{
			lock (this._SyncRoot)
			{
				if (this._SensorBase.ConnectionState != ConnectionState.Connected)
					throw new NotConnectedException();

				this._BrasatecTiltCompensatorProxy.setEnabled(true);
			}
		}

		public override void DisableCompensator()
		{
			lock (this._SyncRoot)
			{
				if (this._SensorBase.ConnectionState != ConnectionState.Connected)
					throw new NotConnectedException();

				this._BrasatecTiltCompensatorProxy.setEnabled(false);
			}
		}
	}
}
