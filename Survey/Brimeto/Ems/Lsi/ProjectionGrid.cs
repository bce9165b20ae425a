/*
 * A projection grid file, named like any other geodata file.
 */
namespace Brimeto.Ems.Lsi
{
    public class ProjectionGrid : GeodataFile
    {
    }
}
