namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// The residual grid that goes with a broadcast datum transformation (RTCM message 1023).
    /// </summary>
    public class DatumRtcmGridResiduals
    {
    }
}
