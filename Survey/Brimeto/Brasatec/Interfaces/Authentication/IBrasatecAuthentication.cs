namespace Brimeto.Brasatec.Interfaces.Authentication
{
    /// <summary>
    /// The PIN that protects the instrument, and its PUK.
    /// </summary>
    public interface IBrasatecAuthentication : IBrasatecInterface
    {
        void SetAuthenticationPin(string pin);

        string GetAuthenticationPin();

        string GetAuthenticationPuk();
    }
}
