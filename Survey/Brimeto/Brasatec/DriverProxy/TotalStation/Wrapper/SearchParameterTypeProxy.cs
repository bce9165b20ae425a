namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// The kinds of parameter a search takes.
    /// </summary>
    public enum SearchParameterTypeProxy
    {
        RelativeAngles = 0,
        HorizontalAngle = 1,
        AbsoluteAngles = 2,
        Mode = 3,
        View = 4
    }
}
