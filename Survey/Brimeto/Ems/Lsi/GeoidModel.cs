/*
 * A geoid model file, named like any other geodata file.
 */
namespace Brimeto.Ems.Lsi
{
    public class GeoidModel : GeodataFile
    {
    }
}
