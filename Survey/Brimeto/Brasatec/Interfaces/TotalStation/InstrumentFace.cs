namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    /// <summary>
    /// The face (telescope position) of the instrument.
    /// </summary>
    public enum InstrumentFace
    {
        FaceLeft,
        FaceRight
    }
}
