/*
 * Shared base for managers, with a settable Tag object and a read-only Uid.
 */
using Brimeto.Ems.Cross;

namespace Brimeto.Ems.Lsi
{
    [Code(Developers.Peter)]
    public interface IManager
    {
        object Tag { get; set; }
        string Uid { get; }
    }
}
