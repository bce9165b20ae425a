namespace Brimeto.Ems.Base.Interfaces
{
    /// <summary>
    /// A geometry that encloses an area (a polygon, a circle, an arc taken as its sector).
    /// </summary>
    public interface ISurface : IGeometry
    {
    }
}
