// Stand-in for the vendor SDK runtime (see Brasatec.csproj): the key of a sensor interface.
namespace Brimeto.Brasatec
{
    /// <summary>
    /// A key typed by the interface that a sensor hands back for it.
    /// </summary>
    public class InterfaceType<T> : InterfaceType where T : IBrasatecInterface
    {
        public InterfaceType(string name) : base(name)
        {
        }
    }
}
