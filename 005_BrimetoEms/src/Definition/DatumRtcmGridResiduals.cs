namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// The residual grid that goes with a broadcast datum transformation (RTCM message 1023):
    /// its origin and spacing in radians, and the latitude, longitude and height residual of each
    /// grid point.
    /// </summary>
    public class DatumRtcmGridResiduals
    {
        public int SystemIDNumber { get; set; }
        public double GridLatOrigin { get; set; }
        public double GridLongOrigin { get; set; }
        public double GridLatSpacing { get; set; }
        public double GridLongSpacing { get; set; }
        public double[][] Residuals { get; set; }
    }
}
