/*
 * Wraps driver-layer target proxies as concrete target classes. Each class pairs a prism or
 * passive base with the public interface for one target kind and hands its proxy and target type
 * straight to that base. Only Brimeto360Target adds behaviour: it reads, writes and lists check-ID
 * modes through the proxy's Brimeto360 view. A private mapping table translates between the public
 * enum and the proxy enum.
 */
using System.Linq;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

// ReSharper disable once CheckNamespace
namespace TotalStationBridge
{
    internal class MiniPrismTarget : PrismTargetBase, IBrimeto360MiniTarget
    {
        #region Constructor
        /// <summary>
        /// Protected internal, so these wrappers can only be built inside this assembly or by
        /// subclasses. The constructors store nothing themselves and leave all state to the base
        /// class.
        /// </summary>
        protected internal MiniPrismTarget(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
        #endregion
    }

    internal class PassivePrismTarget : PassiveTargetBase, IBrimeto360PassiveTarget
    {
        #region Constructor
        protected internal PassivePrismTarget(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
        #endregion
    }

    internal class Brimeto360Target : PrismTargetBase, IBrimeto360Target
    {
        #region Constructor
        protected internal Brimeto360Target(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
        #endregion

        #region IBrimeto360Target members
        public Brimeto360CheckIdMode CheckIdMode
        {
            get
            {
                // Reads the proxy's current mode and maps it back to the public enum through the
                // table filled in CheckIdModeMap.Fill.
                return MappingTable<CheckIdModeMap, Brimeto360CheckIdMode,
                        Brimeto360CheckIdModeProxy>.Map.MapValueToKey(ITargetProxy.getBrimeto360Target(ProxyObject).getCheckIdMode());
            }
            set
            {
                // Maps the public value to its proxy counterpart before setting it, so the proxy
                // only receives proxy enum values.
                ITargetProxy.getBrimeto360Target(ProxyObject).setCheckIdMode(MappingTable<CheckIdModeMap, Brimeto360CheckIdMode,
                        Brimeto360CheckIdModeProxy>.Map.MapKeyToValue(value));
            }
        }

        public System.Collections.Generic.IEnumerable<Brimeto360CheckIdMode> ListSupportedCheckIdModes()
        {
            // The vector is fetched from the proxy immediately, while the mapping below is
            // deferred by Select until the result is enumerated.
            Brimeto360CheckIdModeVector cm = ITargetProxy.getBrimeto360Target(ProxyObject).listSupportedCheckIdModes();

            return cm.Select( MappingTable<CheckIdModeMap, Brimeto360CheckIdMode, 
                Brimeto360CheckIdModeProxy>.Map.MapValueToKey);
        }

        #region CheckIdModeMap

        private class CheckIdModeMap : MappingTable<CheckIdModeMap, Brimeto360CheckIdMode, 
            Brimeto360CheckIdModeProxy>
        {
            /// <summary>
            /// Pairs each public mode with its proxy mode, three pairs in all. A mode added to
            /// either enum needs a pair here to be translated.
            /// </summary>
            protected override void Fill()
            {
                Add(Brimeto360CheckIdMode.BackLeftCounterClockwise, Brimeto360CheckIdModeProxy.Brimeto360CheckIdMode_BackLeftCounterClockwise);
                Add(Brimeto360CheckIdMode.FrontRightClockwise, Brimeto360CheckIdModeProxy.Brimeto360CheckIdMode_FrontRightClockwise);
                Add(Brimeto360CheckIdMode.None, Brimeto360CheckIdModeProxy.Brimeto360CheckIdMode_None);
            }
        }
        #endregion
        #endregion
    }

    internal class ActiveTrack360Target : PrismTargetBase, IBrimetoActiveTrack360Target
    {
        #region Constructor
        protected internal ActiveTrack360Target(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
        #endregion
    }

    internal class MultiTrackControlTarget : PrismTargetBase, IBrimetoMultiTrackMachineControlTarget
    {
        #region Constructor
        protected internal MultiTrackControlTarget(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
        #endregion
    }

    internal class MultiTrackPassiveTarget : PassiveTargetBase, IBrimetoMultiTrackPassiveTarget
    {
        #region Constructor
        protected internal MultiTrackPassiveTarget(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
        #endregion
    }
}
