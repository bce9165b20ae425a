/*
 * An empty public class with no members beyond the default constructor.
 */
namespace Brimeto.Ems.Calculation
{
    public class CalibrationPointPair
    {
    }
}
