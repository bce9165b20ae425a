/*
 * Exposes the instrument face of a total station through a face proxy taken from the sensor's
 * driver proxy. Every member checks that the sensor is connected and throws NotConnectedException
 * otherwise. Face values are converted between proxy and public enums by a two-entry mapping
 * table. Reading and changing the face share a lock so the two cannot run at the same time on one
 * instance.
 */
using System.Collections.Generic;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace TotalStationBridge
{
	internal class TotalStationFace : Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.BrasatecFaceBase 
	{
		#region attributes

		private readonly TotalStationSensor _droplet;
		private readonly IBrasatecFaceProxy _proxy;
		/// <summary>
		/// Serializes GetFace and ChangeFace, so a face query cannot interleave with a face change.
		/// </summary>
		private readonly object _syncObject = new object();

		#endregion attributes

		#region construction and initialization

		public TotalStationFace(TotalStationSensor sensorDriver, IBrasatecInterfaceProxy sensorDriverProxy)
		{
			_droplet = sensorDriver;

			if (_droplet.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();

			_proxy = IBrasatecFaceProxy.getBrasatecFace(sensorDriverProxy);
		}

		#endregion construction and initialization

		#region IBrasatecFace

		public override IEnumerable<InstrumentFace> ListSupportedInstrumentFaces()
		{
			if (_droplet.ConnectionState != ConnectionState.Connected)
				throw new NotConnectedException();

			// Because this is an iterator, the connection check above runs only when enumeration
			// starts, not when the method is called.
			foreach (var faceProxy in _proxy.listSupportedInstrumentFaces())
				yield return InstrumentFaceMap.Map.MapValueToKey(faceProxy);
		}

		public override InstrumentFace GetFace()
		{
			lock (_syncObject)
			{
				if (_droplet.ConnectionState != ConnectionState.Connected)
					throw new NotConnectedException();

				return InstrumentFaceMap.Map.MapValueToKey(_proxy.getFace());
			}
		}

		public override void ChangeFace()
		{
			lock (_syncObject)
			{
				if (_droplet.ConnectionState != ConnectionState.Connected)
					throw new NotConnectedException();

				_proxy.changeFace();
			}
		}

		#endregion IBrasatecFace

		#region helper class

		private class InstrumentFaceMap : MappingTable<InstrumentFaceMap, Brimeto.Brasatec.Interfaces.TotalStation.InstrumentFace, InstrumentFaceProxy>
		{
			protected override void Fill()
			{
				// Left and right map one to one, so MapValueToKey returns FaceLeft for the proxy's
				// left value and FaceRight for its right value.
				Add(Brimeto.Brasatec.Interfaces.TotalStation.InstrumentFace.FaceLeft, InstrumentFaceProxy.BRASATEC_INSTRUMENTFACE_LEFT);
				Add(Brimeto.Brasatec.Interfaces.TotalStation.InstrumentFace.FaceRight, InstrumentFaceProxy.BRASATEC_INSTRUMENTFACE_RIGHT);
			}
		}

		#endregion helper class
	}
}
