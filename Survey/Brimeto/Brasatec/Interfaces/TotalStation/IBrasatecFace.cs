namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    using System.Collections.Generic;

    /// <summary>
    /// Reports and changes the face of the instrument.
    /// </summary>
    public interface IBrasatecFace : IBrasatecInterface
    {
        IEnumerable<InstrumentFace> ListSupportedInstrumentFaces();

        bool IsSupported(InstrumentFace face);

        InstrumentFace GetFace();

        void ChangeFace();
    }
}
