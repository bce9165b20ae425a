namespace Brimeto.Ems.CoreX
{
    // The kinds of the parts of a coordinate system, with the members that TglDefaults names.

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

    public enum DatumType
    {
        NoDatum,
    }

    public enum DatumDirectionType
    {
        None,
    }

    public enum ProjectionType
    {
        None,
    }
}
