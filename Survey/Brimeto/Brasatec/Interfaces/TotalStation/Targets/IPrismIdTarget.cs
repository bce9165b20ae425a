/*
 * An advanced prism target with a settable ID and a list of the IDs it supports.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    using System.Collections.Generic;

    public interface IPrismIdTarget : IPrismAdvancedTarget
    {
        int TargetId { get; set; }

        IEnumerable<int> ListSupportedTargetIds();
    }
}
