namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// The shift grid of a coordinate system (ICrs); its parameters come with the coordinate systems.
    /// </summary>
    public class ShiftGrid
    {
    }
}
