namespace Brimeto.Ems.Base.Interfaces
{
    /// <summary>
    /// A grid position: X east, Y north, Z elevation.
    /// </summary>
    public interface IHasXYZ
    {
        double X { get; }
        double Y { get; }
        double Z { get; }
    }
}
