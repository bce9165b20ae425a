namespace Brimeto.Ems.Lsi
{
    /// <summary>
    /// The map projections a coordinate system can use; None has no grid.
    /// </summary>
    public enum ProjectionTypes
    {
        None = 0,
        TransverseMercator = 1,
    }
}
