namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// The kinds of observation a measurement holds.
    /// </summary>
    public enum TSObservationTypeProxy
    {
        Angle = 0,
        AngleAccuracy = 1,
        AnglePrecision = 2,
        Distance = 3,
        DistanceAccuracy = 4,
        DistancePrecision = 5,
        Tilt = 6
    }
}
