namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Output level of the green high-power laser, ordered from off to high.
    /// </summary>
    public enum GreenHighPowerLaserModeProxy
    {
        /**
    * The GHPL is switched off.
    */
        OFF = 0,
        /**
    * The GHPL is running in low mode with reduced intensity.
    */
        Low = 1,
        /**
    * The GHPL is running in high mode.
    */
        High = 2
    }
}
