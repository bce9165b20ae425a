namespace Brimeto.Brasatec.Interfaces.TotalStation.Corrections
{
    /// <summary>
    /// An error of the instrument that it corrects its observations for.
    /// </summary>
    public interface IInstrumentError
    {
    }
}
