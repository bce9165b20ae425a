using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace TotalStationBridge
{
	/// <summary>
	/// Direct reflex target
	/// </summary>
	internal class DirectReflexTarget : ProxyTarget, ITarget, IDirectReflexTarget
	{
		/// <summary>
		/// Create a new instance of a DirectReflex target
		/// </summary>
		protected internal DirectReflexTarget(ITargetProxy targetProxy, TargetType targetType)
			: base(targetProxy, targetType)
		{
			// Intentionally left blank
		}


		/// <summary>
		/// Indicate whether the laser pointer shall be used or not
		/// </summary>
		public bool UseLaserPointer
		{
			get
			{
				return ITargetProxy.getDirectReflexTarget(ProxyObject).getLaserPointerActive();
			}
			set
			{
				// The pointer state lives only in the driver; the getter reads it back rather than
				// a stored copy.
				ITargetProxy.getDirectReflexTarget(ProxyObject).setLaserPointerActive(value);
			}
		}


		/// <summary>
		/// Indicate whether the driver and instrument support switching on and off the laser pointer
		/// </summary>
		public bool IsLaserSupported
		{
			// Any nonzero result from feature query 1 means supported; zero means unsupported.
			get { return this.ProductSpecificFeatures(1) != 0; }
		}
	}
}
