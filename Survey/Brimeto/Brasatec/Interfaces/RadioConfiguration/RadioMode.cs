/*
 * Lists the radio modes, numbered implicitly from zero: Spread is 0 and Base is 1.
 */
namespace Brimeto.Brasatec.Interfaces.RadioConfiguration
{
    public enum RadioMode
    {
        Spread,
        Base
    }
}
