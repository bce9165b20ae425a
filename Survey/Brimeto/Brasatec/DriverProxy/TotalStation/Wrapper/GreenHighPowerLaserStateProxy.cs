namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Health of the green high-power laser; in Overheat the device drops to low mode on its own.
    /// </summary>
    public enum GreenHighPowerLaserStateProxy
    {
        /**
    * GHPL ok
    */
        Ok = 0,
        /**
    * GHPL has entered an overheat state. In this state, the device auto-switches to LOW mode
    * to avert further overheating and damage to the device.
    */
        Overheat = 1,
        /**
    * GHPL has entered an overheat shutdown state. Measurements done with the laser
    * are less accurate. Damage to the device is possible if laser is toggled to on and off
    * frequently.
    */
        OverheatShutdown = 2,
        /**
    * In service state no measurements can be made with GHPL
    */
        Service = 3
    }
}
