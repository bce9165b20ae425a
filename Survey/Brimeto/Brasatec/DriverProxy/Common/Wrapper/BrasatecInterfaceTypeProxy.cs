namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// The kinds of interface that the native driver hands out, by the key the sensor asks with.
    /// </summary>
    public enum BrasatecInterfaceTypeProxy
    {
        IsIdleAngles,
        IsFace,
        IsUserTurn,
        IsMeasurement,
        IsSearch,
        IsMtSearch,
        IsServo,
        IsServoFocus,
        IsTargets,
        IsTracking,
        IsTrackLight,
        IsTilt,
        IsServiceInfo,
        IsPPmCorrectionParameter,
        IsPressure,
        IsTiltCompensator,
        IsReticle,
        IsTargetAimingBeta,
        IsStartupConfiguration,
        IsCalibration,
        IsCorrectionValues,
        IsRadioConfiguration,
        IsVision,
        IsDisplay,
        IsAuthentication,
        IsHorizontalAngleAdjustment
    }
}
