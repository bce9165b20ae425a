namespace Brimeto.Ems.Io.RoadXML
{
    /// <summary>
    /// A road as a road XML file holds it. No caller reads its parts yet, so it has none.
    /// </summary>
    public class BrimetoRoad
    {
    }
}
