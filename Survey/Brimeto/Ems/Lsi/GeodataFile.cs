namespace Brimeto.Ems.Lsi
{
    /// <summary>
    /// A named geodata file (geoid, shift grid, datum grid or projection grid) kept in the geodata
    /// folder.
    /// </summary>
    public abstract class GeodataFile
    {
        public string Name { get; set; }
        public string FileName { get; set; }
    }
}
