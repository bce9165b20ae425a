/*
 * Search parameter with a settable horizontal angle and read-only minimum and maximum bounds.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    public interface ISearchParameterHorizontalAngle : ISearchParameter
    {
        double HorizontalAngle { get; set; }

        double HorizontalAngleMinimum { get; }

        double HorizontalAngleMaximum { get; }
    }
}
