namespace Brimeto.Ems.CoreX
{
    /// <summary>
    /// The stored kinds of the CRS database (see DomainModel.CoreX.TglDefaults). DatumType and
    /// DatumDirectionType keep the numbers of Lsi's DatumTransformationTypes and
    /// DatumTransformationDirections, so a stored value casts to them.
    /// </summary>
    public enum DatumType
    {
        NoDatum = -1,
        WGS84 = 0,
    }

    public enum DatumDirectionType
    {
        None = -1,
        ToWgs84 = 0,
    }

    public enum OriginType
    {
        None,
    }

    public enum AzimuthType
    {
        None,
    }

    public enum DenmarkZoneType
    {
        None,
    }

    public enum LengthUnitsType
    {
        Metres,
    }

    public enum GridOrientType
    {
        IncreasingNorthEast,
    }

    public enum ProjectionType
    {
        None,
    }
}
