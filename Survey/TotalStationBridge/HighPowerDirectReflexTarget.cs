using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace TotalStationBridge
{
	/// <summary>
	/// Direct reflex target with high power laser supported
	/// </summary>
	internal class HighPowerDirectReflexTarget : DirectReflexTarget, ITarget, IDirectReflexTarget, IDirectReflexHighPowerLaserTarget
	{
		/// <summary>
		/// Create a new instance of a DirectReflex high power target
		/// </summary>
		protected internal HighPowerDirectReflexTarget(ITargetProxy targetProxy, TargetType targetType)
			: base(targetProxy, targetType)
		{
			// Intentionally left blank
		}

		/// <summary>
		/// Laser offset of the high power laser target
		/// </summary>
		public double LaserOffset
		{
			// Read-only here: the value is fetched from the driver's high-power view on every read
			// and never stored in this object.
			get { return ITargetProxy.getDirectReflexHighPowerLaserTarget(ProxyObject).getLaserOffset(); }
		}
	}
}
