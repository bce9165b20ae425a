namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
    /// <summary>
    /// The states of the camera's focus.
    /// </summary>
    public enum FocusStateProxy
    {
    }
}
