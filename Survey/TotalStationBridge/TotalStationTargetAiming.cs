/*
 * Exposes the sensor's target-aiming parameters, of which only the lost-target follow time is
 * listed, by forwarding to a target-aiming proxy fetched once at construction. CreateParameter
 * builds a parameter object holding only its bounds. GetTargetAimingParameter fills such an object
 * with the value read from the proxy and returns it, while SetTargetAimingParameter writes a
 * caller's value into the proxy's parameter. Get and set run under one private lock and throw
 * NotConnectedException when the sensor is not connected.
 */
namespace TotalStationBridge
{
	using System;
	using System.Collections.Generic;
	using Brimeto.Brasatec;
	using Brimeto.Brasatec.Connection;
	using Brimeto.Brasatec.DriverCommon;
	using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.TargetAiming;
	using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
	using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
	using Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming;

	internal class TotalStationTargetAiming : BrasatecTargetAimingBase
	{
		/// <summary>
		/// Sensor instance
		/// </summary>
		private readonly TotalStationSensor instance;

		/// <summary>
		/// The jni reference.
		/// </summary>
		private readonly IBrasatecTargetAimingProxy jniReference;

		/// <summary>
		/// Object for lock statement
		/// </summary>
		private readonly Object threadLock = new Object();

		public TotalStationTargetAiming(TotalStationSensor instance, IBrasatecInterfaceProxy jniInterface)
		{
			this.instance = instance;

			// Checking before fetching the proxy means a disconnected sensor never yields an
			// instance.
			if (this.instance.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}

			this.jniReference = IBrasatecTargetAimingProxy.getTargetAiming(jniInterface);
		}

		public override IEnumerable<TargetAimingParameterType> ListSupportedParameterTypes()
		{
			// An iterator, so the single supported type is produced only when the result is
			// enumerated.
			yield return TargetAimingParameterType.TargetAimingParameterLostTargetFollowTime;
		}

		public override ITargetAimingParameter CreateParameter(TargetAimingParameterType parameterType)
		{
			switch (parameterType)
			{
				case TargetAimingParameterType.TargetAimingParameterLostTargetFollowTime:
					// The bounds come from FlagSource at indexes 0 and 1 and are passed to the
					// parameter as its minimum and maximum.
					double minimum = FlagSource.f(0);
					double maximum = FlagSource.f(1);
					return new TargetAimingParameterLostTargetFollowTime(minimum, maximum);

				default:
					// Any other type, including undefined enum values, is rejected.
					throw new ArgumentException("Parameter type is not supported");
			}
		}

		public override void SetTargetAimingParameter(ITargetAimingParameter parameter)
		{
			lock (this.threadLock)
			{
				if (this.instance.ConnectionState != ConnectionState.Connected)
				{
					throw new NotConnectedException();
				}

				// The null check follows the connection check, so a disconnected sensor reports
				// NotConnectedException even when the parameter is null.
				if (parameter == null)
				{
					throw new ArgumentNullException("parameter");
				}

				// Only the Brimeto.Brasatec.Interfaces form of the parameter is accepted; any other
				// implementation is rejected as incompatible.
				switch (parameter)
				{
					case Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.ITargetAimingParameterLostTargetFollowTime lostTargetFollowTimeParameter:
						// The proxy is asked for its generic parameter of this type, which is then
						// narrowed to the follow-time proxy, whose setter receives the caller's
						// value.
						ITargetAimingParameterLostTargetFollowTimeProxy jniTargetAimingParameterLostTargetFollowTime = ITargetAimingParameterProxy.getTargetAimingParameterLostTargetFollowTime(this.jniReference.getTargetAimingParameter(TargetAimingParameterTypeProxy.TargetAimingParameterLostTargetFollowTime));
						jniTargetAimingParameterLostTargetFollowTime.setLostTargetFollowTime(lostTargetFollowTimeParameter.LostTargetFollowTime);
						break;

					default:
						throw new ArgumentException("Parameter type is not compatible with the sensor", "parameter");
				}
			}
		}

		/// <summary>
		/// Like the setter, this checks the connection state before calling the driver.
		/// </summary>
		public override ITargetAimingParameter GetTargetAimingParameter(TargetAimingParameterType parameter)
		{
			lock (this.threadLock)
			{
				if (this.instance.ConnectionState != ConnectionState.Connected)
				{
					throw new NotConnectedException();
				}

				switch (parameter)
				{
					case TargetAimingParameterType.TargetAimingParameterLostTargetFollowTime:
						// A fresh object from CreateParameter carries the bounds, and only its
						// follow-time value is then copied from the proxy, so each call returns a
						// new object.
						Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.ITargetAimingParameterLostTargetFollowTime targetAimingParameterLostTargetFollowTime = (Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.ITargetAimingParameterLostTargetFollowTime)CreateParameter(parameter);
						ITargetAimingParameterLostTargetFollowTimeProxy jniTargetAimingParameterLostTargetFollowTime = ITargetAimingParameterProxy.getTargetAimingParameterLostTargetFollowTime(this.jniReference.getTargetAimingParameter(TargetAimingParameterTypeProxy.TargetAimingParameterLostTargetFollowTime));
						targetAimingParameterLostTargetFollowTime.LostTargetFollowTime = jniTargetAimingParameterLostTargetFollowTime.getLostTargetFollowTime();
						return targetAimingParameterLostTargetFollowTime;

					default:
						throw new ArgumentException("Parameter type is not supported");
				}
			}
		}
	}
}
