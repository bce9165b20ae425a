/*
 * Gives the total-station driver its own names for the common interface keys. Each name is a const
 * alias of a BrasatecInterfaceTypeProxy member, so it can be passed directly to
 * IDriverProxy.isSupported and IDriverProxy.getInterface.
 */
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.TotalStation
{
    /// <summary>
    /// The total-station driver's names for the native interface keys.
    /// </summary>
    public static class TotalStationProxy
    {
        /// <summary>
        /// These are const fields, so callers embed their values when they are built.
        /// </summary>
        public static class InterfaceTypeProxy
        {
            /// <summary>
            /// Each alias has the same value as its target member, so Face equals
            /// BrasatecInterfaceTypeProxy.IsFace.
            /// </summary>
            public const BrasatecInterfaceTypeProxy Face = BrasatecInterfaceTypeProxy.IsFace;
            public const BrasatecInterfaceTypeProxy Measurement = BrasatecInterfaceTypeProxy.IsMeasurement;
            public const BrasatecInterfaceTypeProxy Reticle = BrasatecInterfaceTypeProxy.IsReticle;
            public const BrasatecInterfaceTypeProxy Search = BrasatecInterfaceTypeProxy.IsSearch;
            /// <summary>
            /// Some aliases differ from the native member names: MultiTargetSearch maps to
            /// IsMtSearch and Target to IsTargets.
            /// </summary>
            public const BrasatecInterfaceTypeProxy MultiTargetSearch = BrasatecInterfaceTypeProxy.IsMtSearch;
            public const BrasatecInterfaceTypeProxy Target = BrasatecInterfaceTypeProxy.IsTargets;
            /// <summary>
            /// Maps to IsTargetAimingBeta.
            /// </summary>
            public const BrasatecInterfaceTypeProxy TargetAiming = BrasatecInterfaceTypeProxy.IsTargetAimingBeta;
            public const BrasatecInterfaceTypeProxy Tracking = BrasatecInterfaceTypeProxy.IsTracking;
            public const BrasatecInterfaceTypeProxy TrackLight = BrasatecInterfaceTypeProxy.IsTrackLight;
            public const BrasatecInterfaceTypeProxy CorrectionValues = BrasatecInterfaceTypeProxy.IsCorrectionValues;
            public const BrasatecInterfaceTypeProxy ServoFocus = BrasatecInterfaceTypeProxy.IsServoFocus;
            public const BrasatecInterfaceTypeProxy IdleAngles = BrasatecInterfaceTypeProxy.IsIdleAngles;
            public const BrasatecInterfaceTypeProxy HorizontalAngleAdjustment = BrasatecInterfaceTypeProxy.IsHorizontalAngleAdjustment;
            public const BrasatecInterfaceTypeProxy StartupConfiguration = BrasatecInterfaceTypeProxy.IsStartupConfiguration;
            public const BrasatecInterfaceTypeProxy Display = BrasatecInterfaceTypeProxy.IsDisplay;
            public const BrasatecInterfaceTypeProxy RadioConfiguration = BrasatecInterfaceTypeProxy.IsRadioConfiguration;
            public const BrasatecInterfaceTypeProxy Vision = BrasatecInterfaceTypeProxy.IsVision;
        }
    }
}
