namespace Brimeto.Brasatec.Interfaces
{
    /// <summary>
    /// The values of the distance meter that an atmospheric (ppm) correction is computed from.
    /// </summary>
    public interface IBrasatecPpmCorrectionParameter : IBrasatecInterface
    {
        double CarrierWaveLength { get; }

        double RefractiveIndex { get; }
    }
}
