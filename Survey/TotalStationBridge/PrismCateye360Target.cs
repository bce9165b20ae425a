using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace TotalStationBridge
{
	/// <summary>
	/// Prism target
	/// </summary>
	internal class PrismCateye360Target : ReflectorTargetBase, ITarget, ICateye360DegreeTarget, IPrismWithSizeTarget, IPrismAdvancedTarget, IPrismTarget
	{
		/// <summary>
		/// Create a new instance of a Prism target
		/// </summary>
		protected internal PrismCateye360Target(ITargetProxy targetProxy, TargetType targetType)
			: base(targetProxy, targetType)
		{

		}
	}
}
