namespace Brimeto.Geodetic.Math
{
    /// <summary>
    /// This namespace provides mathematics support like floating point comparison, vectors and matrices.
    /// </summary>
    public class NamespaceDoc
    {
    }
}
