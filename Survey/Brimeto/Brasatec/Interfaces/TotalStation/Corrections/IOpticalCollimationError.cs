/*
 * Optical collimation error; it adds no members to the collimation error.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Corrections
{
    public interface IOpticalCollimationError : ICollimationError
    {
    }
}
