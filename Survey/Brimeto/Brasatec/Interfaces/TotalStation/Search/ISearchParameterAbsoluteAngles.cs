/*
 * Search parameter giving horizontal start and stop angles and one vertical angle.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    public interface ISearchParameterAbsoluteAngles : ISearchParameter
    {
        double HorizontalStartAngle { get; set; }

        double HorizontalStopAngle { get; set; }

        double VerticalAngle { get; set; }
    }
}
