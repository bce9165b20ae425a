namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// The ellipsoid of a datum; its axes come with the coordinate systems.
    /// </summary>
    public class Ellipsoid
    {
    }
}
