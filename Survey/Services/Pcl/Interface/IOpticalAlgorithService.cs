namespace Services.Pcl.Interface
{
    /// <summary>
    /// Angles of the total station.
    /// </summary>
    public interface IOpticalAlgorithService : IService
    {
        /// <summary>
        /// The horizontal circle reading towards a foresight azimuth, for a circle oriented by the
        /// backsight: its azimuth and the reading measured on it (degrees).
        /// </summary>
        double CalcForesightHAByBacksight(double foresightAzimuth, double backsightAzimuth, double backsightHA);
    }
}
