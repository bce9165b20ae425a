namespace Brimeto.Brasatec.Interfaces.Display
{
    /// <summary>
    /// Told when a button of the instrument is pressed, held or released.
    /// </summary>
    public interface IButtonListener
    {
        void OnButtonDown(ButtonType type);

        void OnButtonLongPressed(ButtonType type);

        void OnButtonUp(ButtonType type);
    }
}
