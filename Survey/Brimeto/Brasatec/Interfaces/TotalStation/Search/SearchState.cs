/*
 * States reported by the SearchState property and event of both search interfaces.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    public enum SearchState
    {
        StateNone,
        Idle,
        Running,
        Stopped,
        OnLine,
        OffLine
    }
}
