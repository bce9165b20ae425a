using Brimeto.Brasatec.Interfaces.Authentication;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Authentication
{
    /// <summary>
    /// Base for drivers that read and set the instrument's PIN.
    /// </summary>
    public abstract class BrasatecAuthenticationBase : IBrasatecAuthentication
    {
        public InterfaceType InterfaceType => InterfaceType.Authentication;

        public abstract void SetAuthenticationPin(string pin);

        public abstract string GetAuthenticationPin();

        public abstract string GetAuthenticationPuk();
    }
}
