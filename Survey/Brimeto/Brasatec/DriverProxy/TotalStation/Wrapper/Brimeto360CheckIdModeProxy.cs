namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// How the 360 prism's id is checked.
    /// </summary>
    public enum Brimeto360CheckIdModeProxy
    {
        Brimeto360CheckIdMode_None = 0,
        Brimeto360CheckIdMode_FrontRightClockwise = 1,
        Brimeto360CheckIdMode_BackLeftCounterClockwise = 2
    }
}
