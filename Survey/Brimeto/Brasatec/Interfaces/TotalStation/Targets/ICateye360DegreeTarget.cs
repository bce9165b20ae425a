/*
 * Marks a Cateye 360-degree target; its size comes from IPrismWithSizeTarget.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public interface ICateye360DegreeTarget : IPrismWithSizeTarget
    {
    }
}
