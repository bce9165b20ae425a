namespace Brimeto.Vce.Geometry
{
    /// <summary>
    /// The three components shared by vectors, bivectors and spinors.
    /// </summary>
    public interface IVector3D
    {
        double X { get; }
        double Y { get; }
        double Z { get; }
    }
}
