namespace Brimeto.Brasatec.Interfaces.Joystick
{
    /// <summary>
    /// Turns the instrument by hand, as a joystick does.
    /// </summary>
    public interface IBrasatecJoystick : IBrasatecInterface
    {
    }
}
