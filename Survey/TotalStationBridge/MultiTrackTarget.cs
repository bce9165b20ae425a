/*
 * Wraps a proxy target so its multi-track check-id mode can be read, set and listed in the
 * bridge's own enum, converting each value through a private table that pairs bridge and proxy
 * modes.
 */
using System.Linq;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;

namespace TotalStationBridge
{
	using Brimeto.Brasatec.DriverCommon;
	using Brimeto.Brasatec.Interfaces.TotalStation.Targets;
	internal class MultiTrackTarget : PrismTargetBase, IBrimetoMultiTrackTarget
	{
		#region Constructor
		protected internal MultiTrackTarget(ITargetProxy targetProxy, TargetType type) : base(targetProxy, type)
		{
		}
		#endregion
		#region IBrimetoMultiTrackTarget
		public BrimetoMultiTrackCheckIdMode CheckIdMode
		{
		  // Reading maps the proxy value back to its bridge key, and writing maps the bridge key
		  // to the proxy value before passing it on.
		  get { return CheckIdModeMap.Map.MapValueToKey(ProxyObject.getBrimetoMultiTrackTarget().getCheckIdMode()); }
		  set { ProxyObject.getBrimetoMultiTrackTarget().setCheckIdMode(CheckIdModeMap.Map.MapKeyToValue(value)); }
		}
		
		public System.Collections.Generic.IEnumerable<BrimetoMultiTrackCheckIdMode> ListSupportedCheckIdModes()
		{
			BrimetoMultiTrackCheckIdModeVector cm = ProxyObject.getBrimetoMultiTrackTarget().listSupportedCheckIdModes();
			// The supported list is fetched from the proxy when this is called, but each mode is
			// only mapped as the result is enumerated.
			return cm.Select(q => CheckIdModeMap.Map.MapValueToKey(q));
		} 
		#endregion
		#region CheckIdModeMap
		private class CheckIdModeMap : MappingTable<CheckIdModeMap, BrimetoMultiTrackCheckIdMode, BrimetoMultiTrackCheckIdModeProxy>
		{
			protected override void Fill()
			{
				// These two pairs make up the whole table.
				Add(BrimetoMultiTrackCheckIdMode.DONT_CHECK, BrimetoMultiTrackCheckIdModeProxy.DONT_CHECK);
				Add(BrimetoMultiTrackCheckIdMode.TMT_CHECK, BrimetoMultiTrackCheckIdModeProxy.TMT_CHECK);
			}
		}
		#endregion
	}
}
