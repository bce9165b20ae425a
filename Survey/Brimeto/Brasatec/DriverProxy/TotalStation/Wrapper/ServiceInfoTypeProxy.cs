namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// The kinds of service information the instrument gives.
    /// </summary>
    public enum ServiceInfoTypeProxy
    {
        SERVICE_INFO_TYPE_RUNTIME = 0,
        SERVICE_INFO_TYPE_RUNTIME_LEFT = 1,
        SERVICE_INFO_TYPE_NEXT_SERVICE_DATE = 2,
        SERVICE_INFO_TYPE_SERVICE_REQUIRED = 3,
        SERVICE_INFO_TYPE_LASER_NEEDS_SERVICE = 4,
        SERVICE_INFO_TYPE_LASER_LOW_POWER_RUNTIME = 5,
        SERVICE_INFO_TYPE_LASER_HIGH_POWER_RUNTIME = 6
    }
}
