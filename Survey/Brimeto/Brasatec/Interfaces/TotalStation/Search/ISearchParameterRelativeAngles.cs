/*
 * Search parameter with settable horizontal and vertical angles, each with read-only minimum and
 * maximum bounds exposed by the parameter.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    public interface ISearchParameterRelativeAngles : ISearchParameter
    {
        double HorizontalAngle { get; set; }

        double VerticalAngle { get; set; }

        double HorizontalAngleMinimum { get; }

        double HorizontalAngleMaximum { get; }

        double VerticalAngleMinimum { get; }

        double VerticalAngleMaximum { get; }
    }
}
