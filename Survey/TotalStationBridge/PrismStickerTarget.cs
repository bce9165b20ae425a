using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace TotalStationBridge
{
	/// <summary>
	/// Prism target
	/// </summary>
	internal class PrismStickerTarget : ReflectorTargetBase, ITarget, IPrismWithSizeTarget, IPrismAdvancedTarget, IPrismTarget, ICateyeStickerTarget
	{
		/// <summary>
		/// Create a new instance of a Prism target
		/// </summary>
		protected internal PrismStickerTarget(ITargetProxy targetProxy, TargetType targetType)
			: base(targetProxy, targetType)
		{

		}
	}
}
