namespace Brimeto.Ems.Definition
{
    /// <summary>
    /// The vertical adjustment of a coordinate system (ICrs); its parameters come with the coordinate systems.
    /// </summary>
    public class VerticalAdjustment
    {
    }
}
