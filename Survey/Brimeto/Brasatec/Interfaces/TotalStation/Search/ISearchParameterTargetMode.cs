/*
 * Search parameter that selects the TargetMode value for the search.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    public interface ISearchParameterTargetMode : ISearchParameter
    {
        TargetMode TargetMode { get; set; }
    }
}
