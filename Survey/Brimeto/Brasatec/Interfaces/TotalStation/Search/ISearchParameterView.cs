/*
 * Search parameter that selects the SearchView value for the search.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    public interface ISearchParameterView : ISearchParameter
    {
        SearchView View { get; set; }
    }
}
