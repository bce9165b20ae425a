namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// A projection grid file; its data come with the coordinate systems.
    /// </summary>
    public class ProjectionGrid
    {
    }
}
