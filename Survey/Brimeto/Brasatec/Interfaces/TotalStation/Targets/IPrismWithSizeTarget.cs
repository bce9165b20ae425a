/*
 * An advanced prism target whose size can be both read and set.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public interface IPrismWithSizeTarget : IPrismAdvancedTarget
    {
        double TargetSize { get; set; }
    }
}
