/*
 * Maps a prism's working mode, state and supported modes onto the native driver's advanced-prism
 * proxy, which every member fetches anew from ProxyObject, so nothing is cached here.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace TotalStationBridge
{
    /// <summary>
    /// A prism whose working mode and state the native driver keeps.
    /// </summary>
    internal abstract class PassiveTargetBase : ProxyTarget, IPrismAdvancedTarget
    {
        protected PassiveTargetBase(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }

        private IPrismAdvancedTargetProxy AdvancedTarget
        {
            get { return ITargetProxy.getPrismAdvancedTarget(ProxyObject); }
        }

        public WorkingMode WorkingMode
        {
            get { return (WorkingMode)AdvancedTarget.getWorkingMode(); }
            // Both casts go by underlying value, so a WorkingMode reaches the driver as the
            // WorkingModeProxy with the same number, and the two enums must keep matching values.
            set { AdvancedTarget.setWorkingMode((WorkingModeProxy)value); }
        }

        public TargetState State
        {
            get { return (TargetState)AdvancedTarget.getState(); }
        }

        public IEnumerable<WorkingMode> ListSupportedWorkingModes()
        {
            // The driver's list is fetched now, but Select is lazy, so the casts run only as the
            // caller enumerates.
            return AdvancedTarget.listSupportedWorkingModes().Select(mode => (WorkingMode)mode);
        }

        public bool IsSupported(WorkingMode workingMode)
        {
            return AdvancedTarget.isWorkingModeSupported((WorkingModeProxy)workingMode);
        }
    }
}
