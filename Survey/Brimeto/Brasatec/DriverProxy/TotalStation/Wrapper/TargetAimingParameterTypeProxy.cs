namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// The kinds of parameter target aiming takes.
    /// </summary>
    public enum TargetAimingParameterTypeProxy
    {
        TargetAimingParameterLostTargetFollowTime = 0
    }
}
