/*
 * Search parameter that selects a SearchMode value for the search.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    public interface ISearchParameterMode : ISearchParameter
    {
        SearchMode Mode { get; set; }
    }
}
