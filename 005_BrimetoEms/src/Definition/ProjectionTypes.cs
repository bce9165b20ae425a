namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// The kinds of map projection; they come with the coordinate systems.
    /// </summary>
    public enum ProjectionTypes
    {
    }
}
