/*
 * Base of the search parameters; Type names which parameter kind it is.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    public interface ISearchParameter
    {
        SearchParameterType Type { get; }
    }
}
