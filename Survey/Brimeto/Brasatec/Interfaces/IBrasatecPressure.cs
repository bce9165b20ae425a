namespace Brimeto.Brasatec.Interfaces
{
    /// <summary>
    /// The air pressure that the instrument's sensor reads.
    /// </summary>
    public interface IBrasatecPressure : IBrasatecInterface
    {
        double GetPressure();
    }
}
