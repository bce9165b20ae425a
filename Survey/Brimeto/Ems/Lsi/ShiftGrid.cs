/*
 * A shift grid file, named like any other geodata file.
 */
namespace Brimeto.Ems.Lsi
{
    public class ShiftGrid : GeodataFile
    {
    }
}
