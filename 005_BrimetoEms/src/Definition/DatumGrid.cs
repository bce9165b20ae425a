namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// A datum shift grid file; its data come with the coordinate systems.
    /// </summary>
    public class DatumGrid
    {
    }
}
