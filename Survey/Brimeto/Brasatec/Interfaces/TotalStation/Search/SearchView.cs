/*
 * Values that a view search parameter can select.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    public enum SearchView
    {
        SystemHorizontalAndVertical,
        Face1HorizontalAndAngular
    }
}
