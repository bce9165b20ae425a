/*
 * Values that a mode search parameter can select.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    public enum SearchMode
    {
        TREE,
        WINDOW
    }
}
