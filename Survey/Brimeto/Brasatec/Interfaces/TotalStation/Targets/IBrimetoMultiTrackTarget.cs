/*
 * An ID prism target with a settable check-ID mode and a method listing the modes it supports.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    using System.Collections.Generic;

    public interface IBrimetoMultiTrackTarget : IPrismIdTarget
    {
        BrimetoMultiTrackCheckIdMode CheckIdMode { get; set; }

        IEnumerable<BrimetoMultiTrackCheckIdMode> ListSupportedCheckIdModes();
    }
}
