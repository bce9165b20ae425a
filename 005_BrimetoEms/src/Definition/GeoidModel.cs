namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// The geoid model of a coordinate system (ICrs); its parameters come with the coordinate systems.
    /// </summary>
    public class GeoidModel
    {
    }
}
