/*
 * Prism ID target whose check-ID mode is set from the values its own list returns.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    using System.Collections.Generic;

    public interface IBrimeto360Target : IPrismIdTarget
    {
        Brimeto360CheckIdMode CheckIdMode { get; set; }

        IEnumerable<Brimeto360CheckIdMode> ListSupportedCheckIdModes();
    }
}
