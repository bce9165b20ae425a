/*
 * A datum grid file, with only the shared geodata file fields.
 */
namespace Brimeto.Ems.Lsi
{
    public class DatumGrid : GeodataFile
    {
    }
}
