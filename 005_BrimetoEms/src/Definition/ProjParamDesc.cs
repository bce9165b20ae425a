namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// The description of one parameter of a projection type; it comes with the coordinate systems.
    /// </summary>
    public class ProjParamDesc
    {
    }
}
