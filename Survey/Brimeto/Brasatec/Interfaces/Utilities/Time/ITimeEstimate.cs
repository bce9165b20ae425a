namespace Brimeto.Brasatec.Interfaces.Utilities.Time
{
    /// <summary>
    /// How long an operation is expected to take.
    /// </summary>
    public interface ITimeEstimate
    {
    }
}
