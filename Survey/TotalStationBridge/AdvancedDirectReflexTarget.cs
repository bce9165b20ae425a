using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace TotalStationBridge
{
	/// <summary>
	/// Direct reflex target with advanced settings
	/// </summary>
	internal class AdvancedDirectReflexTarget : DirectReflexTarget, ITarget, IDirectReflexAdvancedTarget, IDirectReflexTarget
	{
		/// <summary>
		/// Create a new instance of a DirectReflex advanced target
		/// </summary>
		protected internal AdvancedDirectReflexTarget(ITargetProxy targetProxy, TargetType targetType)
			: base(targetProxy, targetType)
		{
			// Intentionally left blank
		}


		/// <summary>
		/// Get or set whether the weak signal mode is used for the dr measurement
		/// </summary>
		public bool UseWeakSignal
		{
			// Reads the driver's current state each time; no value is held in this object.
			get { return Proxy.isUsingWeakSignal(); }
			set { Proxy.useWeakSignal(value); }
		}


		/// <summary>
		/// Get the minimum valid value (in m) that can be used for setDRSearchRangeMin and setDRSearchRangeMax
		/// </summary>
		public double DRSearchRangeMinLimit
		{
			// Bounds both DRSearchRangeMin and DRSearchRangeMax; the setters below forward values
			// unchanged, so callers compare against these limits first.
			get { return Proxy.getDRSearchRangeMinLimit(); }
		}


		/// <summary>
		/// Get the maximum valid value (in m) that can be used for setDRSearchRangeMin and setDRSearchRangeMax
		/// </summary>
		public double DRSearchRangeMaxLimit
		{
			get { return Proxy.getDRSearchRangeMaxLimit(); }
		}


		/// <summary>
		/// Get or set the distance of the minimum value of the dr search range for a target (in meters)
		/// </summary>
		public double DRSearchRangeMin
		{
			get { return Proxy.getDRSearchRangeMin(); }
			set { Proxy.setDRSearchRangeMin(value); }
		}


		/// <summary>
		/// Get or set the distance of the maximum value of the dr search range for a target (in meters)
		/// </summary>
		public double DRSearchRangeMax
		{
			get { return Proxy.getDRSearchRangeMax(); }
			set { Proxy.setDRSearchRangeMax(value); }
		}



		private IDirectReflexAdvancedTargetProxy Proxy
		{
			// Fetched afresh from ProxyObject on every access and never cached, so each property
			// below talks to the driver's advanced view of the current target.
			get { return ITargetProxy.getDirectReflexAdvancedTarget(ProxyObject); }
		}
	}
}
