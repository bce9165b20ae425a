namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// The projection of a coordinate system (ICrs); its parameters come with the coordinate systems.
    /// </summary>
    public class Projection
    {
    }
}
