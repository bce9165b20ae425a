namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// One kind of value that a measurement yields.
    /// </summary>
    public interface IObservation
    {
    }
}
