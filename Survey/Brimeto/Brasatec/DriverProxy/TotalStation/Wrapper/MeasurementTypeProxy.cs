namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Whether a measurement records only angles or angles together with a distance.
    /// </summary>
    public enum MeasurementTypeProxy
    {
        /// <summary>
        /// This corresponds to TSC.Measurement.Technology.Angle
    /// </summary>
        MT_Angles = 0,
    /// <summary>
    /// This corresponds to TSC.Measurement.Technology.Distance
    /// </summary>
        MT_AnglesAndDistance = 1,
        Planar = MT_Angles,
        ThreeDimensional = MT_AnglesAndDistance
    }
}
